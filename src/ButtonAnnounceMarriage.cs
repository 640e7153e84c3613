/*
 * A button that announces a marriage in one suit. Awake labels it for the suit chosen in the
 * inspector and starts it hidden, and Show makes it clickable. A click makes that suit trump and
 * adds the suit's points to the player's hand total: hearts 100, diamonds 80, clubs 60, spades 40.
 * It then plays the player's unlocked card of that suit with value 3 and lets the computer answer.
 * Update hides the button as soon as the table holds any card.
 */
using UnityEngine;

public class ButtonAnnounceMarriage : MonoBehaviour {

	public enum Suit
	{
		Hearts,
		Diamonds,
		Clubs,
		Spades
	}

	UIButton buttonMy;
	UILabel labelMy;
	/// <summary>
	/// Awake reads this to choose the label, so it has to be set before the object wakes.
	/// </summary>
	public Suit suit;

	void Awake ()
	{
		buttonMy = GetComponent<UIButton> ();
		labelMy = GetComponentInChildren<UILabel>();

		if (suit == Suit.Hearts)
		{
			labelMy.text = Words.Announce_hearts_marriage;
		}
		else if (suit == Suit.Diamonds)
		{
			labelMy.text = Words.Announce_diamonds_marriage;			
		}
		else if (suit == Suit.Clubs)
		{
			labelMy.text = Words.Announce_clubs_marriage;
		} 
		else if (suit == Suit.Spades)
		{
			labelMy.text = Words.Announce_spades_marriage;
		}

		Hide ();
	}

	void OnClick ()
	{
		if (suit == Suit.Hearts)
		{
			goNeedCard(  TheCard.Hearts);
			Game1000.single.handMy.curr+=100;
		}
		else if (suit == Suit.Diamonds)
		{
			goNeedCard(  TheCard.Diamonds);
			Game1000.single.handMy.curr+=80;
		}
		else if (suit == Suit.Clubs)
		{
			goNeedCard(  TheCard.Clubs);
			Game1000.single.handMy.curr+=60;
		} 
		else if (suit == Suit.Spades)
		{
			goNeedCard(  TheCard.Spades);
			Game1000.single.handMy.curr+=40;
		}
		
		Hide ();
	}

	void Update ()
	{
		if ( ! Table.single.EmptyTable ())
		{
			Hide ();
		}
	}

	void goNeedCard (string trumpN)
	{
		TheCard1000.SetTrump (trumpN);
		var l = Hand.single.CardsUnlock;
		TheCard1000 needCard = null;
		foreach (var item in l)
		{
			// If several cards match, the last one in the list is kept.
			if (item.mast == trumpN && item.value == 3)
			{
				needCard = item;
			}
		}
		// When no such card is unlocked, the trump is still set but no card is played.
		if (needCard != null)
		{
			YouTurnScript.Hide ();
			// Player input is blocked, and the queen is on the table before the computer answers it.
			CardDrag.touchOn = false;
			Table.single.AddAnim (needCard, 0.7f, 0.1f);	
			CompHand.single.NextMove ();
		}		
	}

	public void Show ()
	{
		buttonMy.isEnabled = true;
		labelMy.gameObject.SetActive (true);
	}

	public void Hide ()
	{
		buttonMy.isEnabled = false;
		labelMy.gameObject.SetActive (false);
	}

}
