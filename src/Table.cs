/*
 * Holds at most two played cards, a lower and a top one, and starts the round's discard once both
 * are down. Add places a card instantly, AddAnim tweens it into place with a sound, and CleanTable
 * empties both slots; the three state checks look only at which slots are null.
 */
using UnityEngine;

public class Table : MonoBehaviour{

	public static Table single;
	
	public TheCard1000 lowerCard;
	public TheCard1000 topCard;
	
	public Vector3 shiftForLowerCard;
	public Vector3 shiftForTopCard;
	
	
	void Awake()
	{
		single = this;
	}
	
	/// <summary>
	/// Fills the first free slot; on a full table neither slot changes, and the card just moves to
	/// its own start position and opens.
	/// </summary>
	public void Add(TheCard1000 card)
	{
		if(EmptyTable())
		{
			lowerCard = card;
			card.transform.parent = this.transform;
			card.localPositionStart = shiftForLowerCard;
		}
		else
		if(OneCard())
		{
			topCard = card;
			card.transform.parent = this.transform;
			card.localPositionStart = shiftForTopCard;
		}
		card.transform.localPosition = card.localPositionStart;
		// Opening also enables the card's collider through the isOpen setter.
		card.isOpen = true;
		
		//resolve round
		if(Table.single.FullTable())
		{
			// The discard waits 3.5 s when the first player attacked and 1.5 s otherwise.
			float delay = Game1000.single.whoAttack == Game1000.PlayerWalk.first ? 3.5f : 1.5f;
			
			Game1000.single.GoDiscardDelay(delay);
		}
	}
	
	public void AddAnim(TheCard1000 card, float timeAnim, float timeDelay)
	{
		 SoundsOfGame.Play2();
		
		if(EmptyTable())
		{
			lowerCard = card;
			card.transform.parent = this.transform;
			card.localPositionStart = shiftForLowerCard;
		}
		else
		if(OneCard())
		{
			topCard = card;
			card.transform.parent = this.transform;
			card.localPositionStart = shiftForTopCard;
		}

		// The card moves to the slot offset over timeAnim seconds after timeDelay, while the slot
		// state changes at once.
		LeanTween.moveLocal(card.gameObject, card.localPositionStart, timeAnim).setDelay(timeDelay).setEase(LeanTweenType.easeInOutSine);

		card.isOpen = true;
		
		//resolve round
		if(Table.single.FullTable())
		{
			
			Hand.single.ShowNormalCards();
			
			float delay = Game1000.single.whoAttack == Game1000.PlayerWalk.first ? 3.5f : 1.5f;
			
			Game1000.single.GoDiscardDelay(delay);
		}
	}
	
	public void CleanTable()
	{
		topCard = null;
		lowerCard = null;
	}
	
	public bool EmptyTable()
	{
		return lowerCard == null && topCard == null;
	}
	
	public bool OneCard()
	{
		return lowerCard != null && topCard == null;
	}
	
	public bool FullTable()
	{
		return lowerCard != null && topCard != null;
	}
}
