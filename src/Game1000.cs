using UnityEngine;
using System.Collections;

/// <summary>
/// Deals, takes each trick to its winner, scores the round and ends the game at 1000.
/// </summary>
public class Game1000 : MonoBehaviour {

	public enum PlayerWalk
	{
		first,
		second
	}

	public static Game1000 single;

	public Hand handMy;
	public GameObject cardPrefab;
	public UILabel myScore_label;
	public UILabel compScore_label;

	public PlayerWalk whoWalk;
	public PlayerWalk whoAttack;
	public bool gameover;

	const int winScore = 1000;
	const int stake = 120;
	const float nextSceneDelay = 3f;

	void Awake ()
	{
		single = this;
	}

	void Start ()
	{
		TheCard.prefabCard = cardPrefab;
		TheCard.spriteForClose = cardPrefab.GetComponent<SpriteRenderer> ().sprite;
		if (SaveGame1000.HasSaves () && SaveGame1000.HasScores ())
		{
			SaveGame1000.LoadGame ();
		}
		else
		{
			if (SaveGame1000.HasScores ())
			{
				SaveGame1000.LoadScore ();
			}
			Deal ();
		}
		ShowScore ();
	}

	/// <summary>
	/// 12 cards to each hand: 4 in hand (open for the player), 4 closed, 4 open on the closed ones.
	/// The side of whoWalk holds the stake and moves.
	/// </summary>
	void Deal ()
	{
		var suits = new string[]{TheCard.Hearts, TheCard.Diamonds, TheCard.Clubs, TheCard.Spades};
		var values = new int[]{0, 2, 3, 4, 10, 11};
		var deck = new int[suits.Length * values.Length];
		for (int i = 0; i < deck.Length; i++)
		{
			int j = Random.Range (0, i + 1);
			deck[i] = deck[j];
			deck[j] = i;
		}

		TheCard1000.SetTrump (null);
		for (int i = 0; i < deck.Length; i++)
		{
			Hand hand = i < 12 ? handMy : CompHand.single;
			int place = i % 12;
			bool isOpen = place >= 8 || (place < 4 && hand == handMy);
			string suit = suits[deck[i] / values.Length];
			int value = values[deck[i] % values.Length];
			hand.AddNext (TheCard1000.CreateCard (suit, value, isOpen, suit + value));
		}
		SoundsOfGame.Play3_long ();

		Walker ().rate = stake;
		Other (Walker ()).rate = 0;
		handMy.curr = 0;
		CompHand.single.curr = 0;
		whoAttack = whoWalk;
		Walker ().GetsTheRightMove ();
	}

	Hand Walker ()
	{
		return whoWalk == PlayerWalk.first ? handMy : CompHand.single;
	}

	Hand Other (Hand hand)
	{
		return hand == handMy ? CompHand.single : handMy;
	}

	public void GoDiscardDelay (float delay)
	{
		StartCoroutine (GoDiscard (delay));
	}

	/// <summary>
	/// The trick goes to the owner of the lower card when it covers the top card, else to the
	/// other side; cards beneath the played ones open.
	/// </summary>
	IEnumerator GoDiscard (float delay)
	{
		yield return new WaitForSeconds (delay);

		var lower = Table.single.lowerCard;
		var top = Table.single.topCard;
		Hand owner = handMy.Cards.Contains (lower) ? handMy : CompHand.single;
		Hand winner = lower.Cover (top) ? owner : Other (owner);
		winner.curr += lower.value + top.value;
		foreach (var card in new TheCard1000[]{lower, top})
		{
			handMy.Cards.Remove (card);
			CompHand.single.Cards.Remove (card);
			winner.Discard.Add (card);
			card.gameObject.SetActive (false);
			if (card.connectCard != null && !card.connectCard.unlockCard)
			{
				card.connectCard.unlockCard = true;
				card.connectCard.SetOpen ();
				SoundsOfGame.Play1 ();
			}
		}
		Table.single.CleanTable ();
		if (winner == handMy)
		{
			SoundsOfGame.PlayPositive ();
		}
		else
		{
			SoundsOfGame.PlayNegative ();
		}
		ShowScore ();

		if (handMy.Cards.Count > 0)
		{
			whoAttack = winner == handMy ? PlayerWalk.first : PlayerWalk.second;
			SaveGame1000.SaveGame ();
			winner.GetsTheRightMove ();
		}
		else
		{
			EndRound ();
		}
	}

	/// <summary>
	/// The stake holder gains its rate when its points reach it, else loses it; the other side
	/// gains its points rounded to five.
	/// </summary>
	void EndRound ()
	{
		Hand walker = Walker ();
		Hand other = Other (walker);
		int walkerGain = walker.curr >= walker.rate ? walker.rate : -walker.rate;
		int otherGain = RoundToFive (other.curr);
		walker.score += walkerGain;
		other.score += otherGain;
		YouWinScript.Show (Words.You_have_gained_1 + (walker == handMy ? walkerGain : otherGain) + Words.You_have_gained_2);
		ShowScore ();

		if (handMy.score >= winScore || CompHand.single.score >= winScore)
		{
			gameover = true;
			if (handMy.score >= CompHand.single.score)
			{
				YouWinScript.Show (Words.You_win);
				SoundsOfGame.PlayWin ();
			}
			else
			{
				YouWinScript.Show (Words.Game_over);
				SoundsOfGame.PlayLose ();
			}
			StartCoroutine (EndGameDelay ());
		}
		else
		{
			whoWalk = whoWalk == PlayerWalk.first ? PlayerWalk.second : PlayerWalk.first;
			SaveGame1000.SaveGame ();
			PlayerPrefs.SetInt (SaveGame1000.myScoreRateCurr_prefKey + SaveGame1000.score, handMy.score);
			PlayerPrefs.SetInt (SaveGame1000.compScoreRateCurr_prefKey + SaveGame1000.score, CompHand.single.score);
			SaveGame1000.ClearSaves ();
			StartCoroutine (NextDealDelay ());
		}
	}

	/// <summary>
	/// Remainder 1 or 2 rounds down, 3 or 4 up.
	/// </summary>
	static int RoundToFive (int points)
	{
		int rest = points % 5;
		return rest < 3 ? points - rest : points - rest + 5;
	}

	IEnumerator EndGameDelay ()
	{
		yield return new WaitForSeconds (nextSceneDelay);
		YouWinScript.single.EndGame ();
	}

	IEnumerator NextDealDelay ()
	{
		yield return new WaitForSeconds (nextSceneDelay);
		Application.LoadLevel (Application.loadedLevel);
	}

	void ShowScore ()
	{
		myScore_label.text = Words.Score + " " + handMy.score + "  " + Words.Rate + " " + handMy.rate;
		compScore_label.text = Words.Score + " " + CompHand.single.score + "  " + Words.Rate + " " + CompHand.single.rate;
	}
}
