/*
 * The computer opponent's hand. NextMove leads its highest unlocked card on an empty table and
 * then notifies playerHand. Against a single card on the table, it plays its lowest card of that
 * suit, or its lowest card overall if it has none of that suit. The chosen card is shifted -3 on z
 * and animated to the table after a random delay of 0.1 to 1.1 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class CompHand : Hand {


	public static CompHand single;

	public Hand playerHand;


	void Awake ()
	{
		single = this;
	}



	public override void GetsTheRightMove ()
	{
		NextMove ();
	}

	public override void AddNext (TheCard1000 card)
	{
		// Clears the player-hand flag on the card's drag component before the base class adds the
		// card.
		card.GetComponent<CardDrag>().flag_inPlayerHand = false;
		base.AddNext (card);
	}



	public void NextMove ()
	{
		TheCard1000 cardMove = null;
		if (Table.single.EmptyTable())
		{
			cardMove = StrongCard(CardsUnlock);
			playerHand.GetsTheRightMove ();
		}
		else if (Table.single.OneCard())
		{
			var t = Table.single.lowerCard;
			var lcu = new List<TheCard1000>();
			foreach (var item in CardsUnlock)
			{
				if (item.mast == t.mast)
				{
					lcu.Add (item);
				}
			}
			if (lcu.Count == 0)
			{
				cardMove = WeakCard(CardsUnlock);
			}
			else
			{
				cardMove = WeakCard(lcu);
			}
		}




		cardMove.transform.position += new Vector3 (0,0, -3);
		Table.single.AddAnim (cardMove,  0.7f, 0.1f+ 1.0f* Random.value);


		// When only one card is on the table, Hand.single is asked to show which cards can answer
		// it.
		if (Table.single.OneCard())
		{
			Hand.single.ShowPotentialCardsFor (cardMove);
		}

	}

	/// <summary>
	/// Returns the first card with the lowest value, so ties keep the earlier card; for values 2,
	/// 0, 0 the card at index 1 wins. An empty list logs an error and returns null.
	/// </summary>
	public TheCard1000 WeakCard (List<TheCard1000>  CardsN)
	{
		if (CardsN.Count == 0)
		{
			Debug.LogError ("Err: CardsN.Count == 0");
			return null;
		}
		var nowMinCard = CardsN[0];
		for (int i = 1; i < CardsN.Count; i++)
		{
			if (CardsN[i].value < nowMinCard.value)
			{
				nowMinCard = CardsN[i];
			}
		}
		return nowMinCard;
	}

	/// <summary>
	/// Returns the first card with the highest value, using the same tie and empty-list rules as
	/// WeakCard.
	/// </summary>
	public TheCard1000 StrongCard (List<TheCard1000>  CardsN)
	{
		if (CardsN.Count == 0)
		{
			Debug.LogError ("Err: CardsN.Count == 0");
			return null;
		}
		var nowMaxCard = CardsN[0];
		for (int i = 1; i < CardsN.Count; i++)
		{
			if (CardsN[i].value > nowMaxCard.value)
			{
				nowMaxCard = CardsN[i];
			}
		}
		return nowMaxCard;
	}









}
