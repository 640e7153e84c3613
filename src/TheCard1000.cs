/*
 * Adds the trump suit shared by all cards, hand placement fields, Animator-driven opening, closing
 * and graying, and the Cover rule that compares two cards. CreateCard reuses the base factory and
 * casts the result.
 */
using UnityEngine;

public class TheCard1000 : TheCard
{

	/// <summary>
	/// Static, so one trump value is shared by every card; SaveGame1000 stores it and restores it.
	/// </summary>
	public static string Trump;
	
	public int cellParentTransformNum;
	public bool lowerHandCard;
	
	public TheCard1000 connectCard;
	public bool unlockCard = true;
	
	
	public static void SetTrump(string trumpSuit)
	{
		Trump = trumpSuit;
	}
	
	private Animator animatorMy;
	void Awake()
	{
		mSpriteRenderer = this.GetComponent<SpriteRenderer>();
		
		animatorMy = this.GetComponent<Animator>();
		
	}
	
	public bool CanPutOn(TheCard1000 cardSecond)
	{
		return true;
	}
	
	
	const string gray_animKeyBool = "gray";
	
	const string open_animKeyTrigger = "open";
	const string close_animKeyTrigger = "close";
	
	/// <summary>
	/// Sets the flag without the isOpen setter, so the collider and sprite are not changed here.
	/// </summary>
	public void OpenAnimated()
	{
		_open = true;
		animatorMy.SetTrigger(open_animKeyTrigger);
	}
	
	public void CloseAnimated()
	{
		_open = false;
		animatorMy.SetTrigger(close_animKeyTrigger);
	}
	
	
	public bool gray
	{
		get
		{
			return animatorMy.GetBool(gray_animKeyBool);
		} 
		
		set
		{
			animatorMy.SetBool(gray_animKeyBool, value);
		}
	}
	
	
	/// <summary>
	/// With the same suit it returns true only if this value is higher, for example 10 over 4. With
	/// different suits it returns true unless cardSecond is trump, so with trump p a k card can't
	/// cover p-4 but can cover ch-11.
	/// </summary>
	public bool Cover(TheCard1000 cardSecond)
	{
		
		if(mast == cardSecond.mast)
		{
			if( value > cardSecond.value )
			{
				return true;
			}
		}
		else
		{
			if(cardSecond.mast != TheCard1000.Trump)
			{
				return true;
			}
		}
		
		return false;
	}
	
	new public static TheCard1000 CreateCard(string suit, int value, bool isOpen, string spriteFile)
	{
		// The as cast gives null if the prefab's component is not a TheCard1000.
		return TheCard.CreateCard(suit, value, isOpen, spriteFile) as TheCard1000;
	}
}
