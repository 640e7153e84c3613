using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A hand of 8 cells: 4 hand cards, and 4 closed cards each covered by an open one.
/// </summary>
public class Hand : MonoBehaviour {

	public static Hand single;

	public Transform[] cells;
	public Vector3 shiftForSecondCard;

	public List<TheCard1000> Cards = new List<TheCard1000>();
	public List<TheCard1000> Discard = new List<TheCard1000>();

	public int score;
	public int rate;
	public int curr;

	void Awake ()
	{
		single = this;
	}

	/// <summary>
	/// The cards that no other card covers.
	/// </summary>
	public List<TheCard1000> CardsUnlock
	{
		get
		{
			return Cards.FindAll (c => c.unlockCard);
		}
	}

	/// <summary>
	/// The first 8 cards go to cells 0..7; each later one lies on the card of cells 4..7, which
	/// stays locked while covered.
	/// </summary>
	public virtual void AddNext (TheCard1000 card)
	{
		int n = Cards.Count;
		card.cellParentTransformNum = n < 8 ? n : n - 4;
		card.transform.parent = cells[card.cellParentTransformNum];
		card.localPositionStart = Vector3.zero;
		if (n >= 8)
		{
			card.localPositionStart = shiftForSecondCard;
			card.connectCard = Cards[card.cellParentTransformNum];
			card.connectCard.unlockCard = false;
		}
		card.transform.localPosition = card.localPositionStart;
		Cards.Add (card);
	}

	/// <summary>
	/// The player may drag; on an empty table, after a trick taken this round, each marriage in
	/// hand may be announced.
	/// </summary>
	public virtual void GetsTheRightMove ()
	{
		CardDrag.touchOn = true;
		YouTurnScript.Show ();
		if (Table.single.EmptyTable () && Discard.Count > 0)
		{
			var buttons = new ButtonAnnounceMarriage[]{MyMarriage.single.heartsBAM, MyMarriage.single.diamondBAM, MyMarriage.single.clumbBAM, MyMarriage.single.spadesBAM};
			var suits = new string[]{TheCard.Hearts, TheCard.Diamonds, TheCard.Clubs, TheCard.Spades};
			var unlock = CardsUnlock;
			for (int i = 0; i < buttons.Length; i++)
			{
				if (unlock.Exists (c => c.mast == suits[i] && c.value == 3) && unlock.Exists (c => c.mast == suits[i] && c.value == 4))
				{
					buttons[i].Show ();
				}
			}
		}
	}

	/// <summary>
	/// Grays each unlocked card that may not answer card: the same suit if any, else a trump if
	/// any, else any card.
	/// </summary>
	public void ShowPotentialCardsFor (TheCard1000 card)
	{
		var unlock = CardsUnlock;
		bool hasSuit = unlock.Exists (c => c.mast == card.mast);
		bool hasTrump = unlock.Exists (c => c.mast == TheCard1000.Trump);
		foreach (var item in unlock)
		{
			item.gray = hasSuit ? item.mast != card.mast : hasTrump && item.mast != TheCard1000.Trump;
		}
	}

	public void ShowNormalCards ()
	{
		foreach (var item in Cards)
		{
			item.gray = false;
		}
	}
}
