/*
 * Stores and restores a card game in PlayerPrefs: both hands, their discard piles, the table
 * cards, the trump, whose turn it is and each hand's score, rate and curr. SaveGame reads the
 * shared Game1000, Table and TheCard1000 state through the singletons and writes one string per
 * group. LoadGame rebuilds cards with TheCard1000.CreateCard and reattaches them to hand cells and
 * the table. It then restores scores and turn, and gives the move to the attacking side when the
 * table isn't full. Awake must have run, publishing single, before any static method here is used;
 * HasSaves and HasScores test for the keys, and ClearSaves and ClearScore remove the card and
 * score groups separately.
 */
using UnityEngine;
using System.Text;

public class SaveGame1000: MonoBehaviour{

	/// <summary>
	/// PlayerPrefs keys: the hand, discard and table keys form the save group, while the turn,
	/// score and trump keys form the score group, as HasSaves, HasScores and the two Clear methods
	/// split them.
	/// </summary>
	private const string handComp_prefKey = "asdf";
	private const string handMy_prefKey ="sdfg";
	
	private const string handCompDiscard_prefKey ="dfgh";
	private const string handMyDiscard_prefKey = "fghj";
	
	private const string table_prefKey = "ghjk";
	
	private const string whoWalk_prefKey = "gdsa";
	private const string whoAttack_prefKey = "bdga";
	
	public const string myScoreRateCurr_prefKey = "czbmn";
	public const string compScoreRateCurr_prefKey = "czbfdgmn";
	
	public const string score = "score";
	
	private const string cardTrump_prefKey = "fdlkjg";
	
	/// <summary>
	/// Set in Awake, and every static method reaches the hands through it, so it points at the last
	/// instance to wake.
	/// </summary>
	public static SaveGame1000 single;
	
	public Hand handComp;
	public Hand handMy;
	
	public Table table;
	
	public bool clearPlayerPrefs;
	
	void Awake() 
	{
		single = this;
		
		// DeleteAll wipes every PlayerPrefs key of the app, including the sound settings, not just
		// the save keys here.
		if(clearPlayerPrefs)
		{
			PlayerPrefs.DeleteAll();
		}
	}
	
	void Start () 
	{
	}
	


	/// <summary>
	/// Each card becomes a record of seven fields, each ended by '=', and the record is then closed
	/// by '%': sprite file, suit, value, isOpen, unlockCard, cell index, and the linked card's name
	/// or none.
	/// </summary>
	public static void SaveGame()
	{
		
		PlayerPrefs.SetString(cardTrump_prefKey, TheCard1000.Trump);
		
		
		//score

		PlayerPrefs.SetString(whoWalk_prefKey, Game1000.single.whoWalk.ToString());
		PlayerPrefs.SetString(whoAttack_prefKey, Game1000.single.whoAttack.ToString());
		
		
		Hand h = SaveGame1000.single.handMy;
		// Packed as score&rate&curr; for example score 120, rate 100 and curr 0 give 120&100&0,
		// which LoadScore and LoadGame split on '&'.
		PlayerPrefs.SetString(myScoreRateCurr_prefKey, h.score + "&" + h.rate + "&" + h.curr);
		
		h = SaveGame1000.single.handComp;
		PlayerPrefs.SetString(compScoreRateCurr_prefKey, h.score + "&" + h.rate + "&" + h.curr);

		
		StringBuilder sb = new StringBuilder();


		//my hand
		foreach( TheCard1000 c in SaveGame1000.single.handMy.Cards)
		{
			// A closed, unlocked card of suit k and value 10 in cell 3 with no link writes
			// f=k=10=False=True=3=none=%, where f is its sprite file; bools are written as True or
			// False, so bool.Parse reads them back.
			sb.Append(c.spritefile);
			sb.Append("=");
			sb.Append(c.mast);
			sb.Append("=");
			sb.Append(c.value);
			sb.Append("=");
			sb.Append(c.isOpen);
			sb.Append("=");
			sb.Append(c.unlockCard);
			sb.Append("=");
			sb.Append(c.cellParentTransformNum);
			sb.Append("=");
			
			// Only the linked card's object name is saved; LoadGame resolves it again with
			// GameObject.Find.
			if(c.connectCard != null)
			{
				sb.Append(c.connectCard.name);
			}
			else
			{
				sb.Append("none");
			}
			sb.Append("=");
			
			sb.Append("%");
		}
		
		PlayerPrefs.SetString(handMy_prefKey, sb.ToString());
		// Clearing the builder before the next group keeps each key's string limited to its own
		// cards.
		sb.Length = 0;


		//comp hand
		foreach( TheCard1000 c in SaveGame1000.single.handComp.Cards)
		{
			sb.Append(c.spritefile);
			sb.Append("=");
			sb.Append(c.mast);
			sb.Append("=");
			sb.Append(c.value);
			sb.Append("=");
			sb.Append(c.isOpen);
			sb.Append("=");
			sb.Append(c.unlockCard);
			sb.Append("=");
			sb.Append(c.cellParentTransformNum);
			sb.Append("=");
			
			if(c.connectCard != null)
			{
				sb.Append(c.connectCard.name);
			}
			else
			{
				sb.Append("none");
			}
			sb.Append("=");
			
			sb.Append("%");
		}
		
		PlayerPrefs.SetString(handComp_prefKey, sb.ToString());
		sb.Length = 0;
		
		//my hand Dsicard
		foreach( TheCard1000 c in SaveGame1000.single.handMy.Discard)
		{
			// Discard records use the same layout, though LoadGame reads back only the first four
			// fields.
			sb.Append(c.spritefile);
			sb.Append("=");
			sb.Append(c.mast);
			sb.Append("=");
			sb.Append(c.value);
			sb.Append("=");
			sb.Append(c.isOpen);
			sb.Append("=");
			sb.Append(c.unlockCard);
			sb.Append("=");
			sb.Append(c.cellParentTransformNum);
			sb.Append("=");
			
			if(c.connectCard != null)
			{
				sb.Append(c.connectCard.name);
			}
			else
			{
				sb.Append("none");
			}
			sb.Append("=");
			
			sb.Append("%");
		}
		
		PlayerPrefs.SetString(handMyDiscard_prefKey, sb.ToString());
		sb.Length = 0;
		

		//comp hand discard
		foreach( TheCard1000 c in SaveGame1000.single.handComp.Discard)
		{
			sb.Append(c.spritefile);
			sb.Append("=");
			sb.Append(c.mast);
			sb.Append("=");
			sb.Append(c.value);
			sb.Append("=");
			sb.Append(c.isOpen);
			sb.Append("=");
			sb.Append(c.unlockCard);
			sb.Append("=");
			sb.Append(c.cellParentTransformNum);
			sb.Append("=");
			
			if(c.connectCard != null)
			{
				sb.Append(c.connectCard.name);
			}
			else
			{
				sb.Append("none");
			}
			sb.Append("=");
			
			sb.Append("%");
		}
		
		PlayerPrefs.SetString(handCompDiscard_prefKey, sb.ToString());
		sb.Length = 0;





		//table
		if(Table.single.EmptyTable())
		{
			// An empty table is stored as the literal none, which LoadGame checks for before
			// splitting.
			PlayerPrefs.SetString(table_prefKey, "none");
		}
		else
		if(Table.single.OneCard())
		{
			TheCard1000 c = Table.single.lowerCard;
			sb.Append(c.spritefile);
			sb.Append("=");
			sb.Append(c.mast);
			sb.Append("=");
			sb.Append(c.value);
			sb.Append("=");
			sb.Append(c.isOpen);
			sb.Append("=");
			sb.Append(c.unlockCard);
			sb.Append("=");
			sb.Append(c.cellParentTransformNum);
			sb.Append("=");
			
			if(c.connectCard != null)
			{
				sb.Append(c.connectCard.name);
			}
			else
			{
				sb.Append("none");
			}
			sb.Append("=");
			
			sb.Append("%");
			// The trailing none marks the missing top card; LoadGame skips that piece after
			// splitting on '%'.
			sb.Append("none");
			
			PlayerPrefs.SetString(table_prefKey, sb.ToString());
		}
		else
		if(Table.single.FullTable())
		{
			// The lower card comes first, so reloading through Table.Add puts each card back in
			// the same slot.
			TheCard1000[] ca = new TheCard1000[]{Table.single.lowerCard, Table.single.topCard};
			foreach(TheCard1000 c in ca)
			{
				sb.Append(c.spritefile);
				sb.Append("=");
				sb.Append(c.mast);
				sb.Append("=");
				sb.Append(c.value);
				sb.Append("=");
				sb.Append(c.isOpen);
				sb.Append("=");
				sb.Append(c.unlockCard);
				sb.Append("=");
				sb.Append(c.cellParentTransformNum);
				sb.Append("=");
				if(c.connectCard != null)
				{
					sb.Append(c.connectCard.name);
				}
				else
				{
					sb.Append("none");
				}
				sb.Append("=");
				
				sb.Append("%");
			}

			PlayerPrefs.SetString(table_prefKey, sb.ToString());
		}

	}
	
	/// <summary>
	/// Checks only the two hands and the table; the discard and score keys are not part of this
	/// test.
	/// </summary>
	public static bool HasSaves()
	{
		return PlayerPrefs.HasKey(handMy_prefKey)
			&& PlayerPrefs.HasKey(handComp_prefKey)
			&& PlayerPrefs.HasKey(table_prefKey);
	}
	
	public static bool HasScores()
	{
		return PlayerPrefs.HasKey(whoWalk_prefKey)
			&& PlayerPrefs.HasKey(whoAttack_prefKey)
			&& PlayerPrefs.HasKey(myScoreRateCurr_prefKey)
			&& PlayerPrefs.HasKey(compScoreRateCurr_prefKey)
			&& PlayerPrefs.HasKey(cardTrump_prefKey);
	}
	
	/// <summary>
	/// Restores score, rate and curr for both hands, and whose turn it is, but no cards; it expects
	/// the score&amp;rate&amp;curr form, since int.Parse throws on anything else.
	/// </summary>
	public static void LoadScore()
	{
		Debug.Log(PlayerPrefs.GetString(myScoreRateCurr_prefKey) + "  " + PlayerPrefs.GetString(compScoreRateCurr_prefKey) + " l");
		
		Debug.Log("Load score");
		string[] s = PlayerPrefs.GetString(myScoreRateCurr_prefKey).Split(new char[]{'&'});
		Hand h = SaveGame1000.single.handMy;
		h.score = int.Parse(s[0]);
		h.rate = int.Parse(s[1]);
		h.curr = int.Parse(s[2]);
		
		
		s = PlayerPrefs.GetString(compScoreRateCurr_prefKey).Split(new char[]{'&'});
		h = SaveGame1000.single.handComp;
		h.score = int.Parse(s[0]);
		h.rate = int.Parse(s[1]);
		h.curr = int.Parse(s[2]);

		// Separate integer scores stored under their own keys, defaulting to 0 when absent, are
		// then written to the Hand and CompHand singletons.
		Hand.single.score = PlayerPrefs.GetInt("czbmnscore",0);
		CompHand.single.score = PlayerPrefs.GetInt("czbfdgmnscore",0);


		// Any stored value other than the text of first, including an absent key read as empty,
		// becomes second.
		if(PlayerPrefs.GetString(whoWalk_prefKey) == Game1000.PlayerWalk.first.ToString())
		{
			Game1000.single.whoWalk = Game1000.PlayerWalk.first;
		}
		else
		{
			Game1000.single.whoWalk = Game1000.PlayerWalk.second;
		}
	}

	public static void LoadGame()
	{
		// Without the hand and table keys nothing is rebuilt; the score keys are parsed later
		// without such a check, so they must exist too.
		if(!HasSaves())
		{
			return;
		}
	
		TheCard1000.SetTrump(PlayerPrefs.GetString(cardTrump_prefKey));
		

		string[] myCardStrings;
		myCardStrings = PlayerPrefs.GetString(handMy_prefKey).Split(new char[]{'%'});
		foreach(string s in myCardStrings)
		{
				// Splitting on '%' leaves an empty last piece after the final separator, and the
				// length test drops it along with any other near-empty piece.
				if(s.Length > 4)
				{
					// The '=' fields give the sprite file at 0, suit at 1, value at 2, isOpen at
					// 3, unlockCard at 4, cell index at 5 and link name at 6.
					string[] ss = s.Split(new char[]{'='});
					TheCard1000 c = TheCard1000.CreateCard(ss[1], int.Parse(ss[2]), bool.Parse(ss[3]),  ss[0]);
					
					c.unlockCard = bool.Parse(ss[4]);
					
					if(ss[6] != "none")
					{
						// CreateCard names cards card-suit-value, so the linked card is found by
						// that name and must already be in the scene when this runs, for example
						// created earlier in this loop.
						c.connectCard = GameObject.Find(ss[6]).GetComponent<TheCard1000>();
					}
					
					SaveGame1000.single.handMy.Cards.Add(c);

					c.cellParentTransformNum = int.Parse(ss[5]);
					// The saved cell index selects the parent cell; a card with a link sits at
					// shiftForSecondCard instead of the cell origin.
					c.transform.parent = SaveGame1000.single.handMy.cells[int.Parse(ss[5])];
					
					c.transform.localPosition = c.connectCard == null ? Vector3.zero : SaveGame1000.single.handMy.shiftForSecondCard;
				}
		}
		
		string[] compCardStrings = PlayerPrefs.GetString(handComp_prefKey).Split(new char[]{'%'});
		foreach(string s in compCardStrings)
		{
			if(s.Length > 4)
			{
				string[] ss = s.Split(new char[]{'='});
				TheCard1000 c = TheCard1000.CreateCard(ss[1], int.Parse(ss[2]), bool.Parse(ss[3]),  ss[0]);
				
				c.unlockCard = bool.Parse(ss[4]);
				
				if(ss[6] != "none")
				{
					c.connectCard = GameObject.Find(ss[6]).GetComponent<TheCard1000>();
				}
				
				// Computer cards are marked as not in the player's hand on their CardDrag
				// component.
				c.GetComponent<CardDrag>().flag_inPlayerHand = false;
				SaveGame1000.single.handComp.Cards.Add(c);
				
				c.cellParentTransformNum = int.Parse(ss[5]);
				c.transform.parent = SaveGame1000.single.handComp.cells[int.Parse(ss[5])];
				

				c.transform.localPosition = c.connectCard == null ? Vector3.zero : SaveGame1000.single.handComp.shiftForSecondCard;
			}
		}
		
		// Both discard piles share one loop by pairing each hand with its key at the same index.
		Hand[] hands = new Hand[]{SaveGame1000.single.handMy, SaveGame1000.single.handComp};
		string[] discardKeys = new string[]{handMyDiscard_prefKey, handCompDiscard_prefKey};
		for(int i = 0; i < hands.Length; i++)
		{
			foreach(string s in PlayerPrefs.GetString(discardKeys[i]).Split(new char[]{'%'}))
			{
				if(s.Length > 4)
				{
					string[] ss = s.Split(new char[]{'='});
					TheCard1000 c = TheCard1000.CreateCard(ss[1], int.Parse(ss[2]), bool.Parse(ss[3]),  ss[0]);
					
					// Discarded cards are rebuilt only from suit, value, isOpen and sprite, and
					// are hidden at once.
					c.gameObject.SetActive(false);
					hands[i].Discard.Add(c);
				}
			}
		}
		

		string tableString = PlayerPrefs.GetString(table_prefKey);
		if(tableString == "none")
		{
		}
		else
		{
			string[] tableCardStrings;
			
			tableCardStrings = tableString.Split(new char[]{'%'});
			foreach(string s in tableCardStrings)
			{
				// Skips the none marker that a one-card table leaves after its card.
				if(s != "none" && s.Length > 4)
				{
					string[] ss = s.Split(new char[]{'='});
					TheCard1000 c = TheCard1000.CreateCard(ss[1], int.Parse(ss[2]), bool.Parse(ss[3]),  ss[0]);
					
					// Table.Add fills the lower slot and then the top one, and the second card
					// schedules the discard, so a saved full table resolves its round right after
					// loading.
					Table.single.Add(c);
				}
			}
		}
		
		
		string[] scoreParts = PlayerPrefs.GetString(myScoreRateCurr_prefKey).Split(new char[]{'&'});

		Hand h = SaveGame1000.single.handMy;
		h.score = int.Parse(scoreParts[0]);
		h.rate = int.Parse(scoreParts[1]);
		h.curr = int.Parse(scoreParts[2]);


		scoreParts = PlayerPrefs.GetString(compScoreRateCurr_prefKey).Split(new char[]{'&'});
		h = SaveGame1000.single.handComp;
		h.score = int.Parse(scoreParts[0]);
		h.rate = int.Parse(scoreParts[1]);
		h.curr = int.Parse(scoreParts[2]);


		TheCard1000.SetTrump(PlayerPrefs.GetString(cardTrump_prefKey));

		if(PlayerPrefs.GetString(whoWalk_prefKey) == Game1000.PlayerWalk.first.ToString())
		{
			Game1000.single.whoWalk = Game1000.PlayerWalk.first;
		}
		else
		{
			Game1000.single.whoWalk = Game1000.PlayerWalk.second;
		}


		Game1000.single.whoAttack = PlayerPrefs.GetString(whoAttack_prefKey) == Game1000.PlayerWalk.first.ToString() ? Game1000.PlayerWalk.first : Game1000.PlayerWalk.second;

		// With an empty or one-card table the attacking side gets the move; a full table gets none
		// here because Table.Add already scheduled the discard.
		if(Table.single.EmptyTable())
		{
			if(Game1000.single.whoAttack == Game1000.PlayerWalk.first)
			{
				Debug.Log("whoAttack == Game1000.PlayerWalk.first");
				SaveGame1000.single.handMy.GetsTheRightMove();
			}
			else
			{
				Debug.Log("whoAttack == Game1000.PlayerWalk.second");
				SaveGame1000.single.handComp.GetsTheRightMove();
			}
		}
		else
		if(Table.single.OneCard())
		{
			if(Game1000.single.whoAttack == Game1000.PlayerWalk.first)
			{
				Debug.Log("whoAttack == Game1000.PlayerWalk.first");
				SaveGame1000.single.handMy.GetsTheRightMove();
			}
			else
			{
				Debug.Log("whoAttack == Game1000.PlayerWalk.second");
				SaveGame1000.single.handComp.GetsTheRightMove();
			}
		}
		
	}
	
	
	/// <summary>
	/// Removes only the score group; the card keys stay until ClearSaves.
	/// </summary>
	public static void ClearScore()
	{
		PlayerPrefs.DeleteKey(whoWalk_prefKey);
		PlayerPrefs.DeleteKey(whoAttack_prefKey);
		PlayerPrefs.DeleteKey(myScoreRateCurr_prefKey);
		PlayerPrefs.DeleteKey(compScoreRateCurr_prefKey);
		PlayerPrefs.DeleteKey(cardTrump_prefKey);
	}
	
	public static void ClearSaves()
	{
		PlayerPrefs.DeleteKey(handMy_prefKey);
		PlayerPrefs.DeleteKey(handComp_prefKey);
		
		PlayerPrefs.DeleteKey(handMyDiscard_prefKey);
		PlayerPrefs.DeleteKey(handCompDiscard_prefKey);
		
		PlayerPrefs.DeleteKey(table_prefKey);
	}
}
