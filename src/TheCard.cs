/*
 * Holds a card's suit, value and sprites, with an isOpen flag that switches between the face
 * sprite and a back sprite shared by all cards. CreateCard clones the static prefabCard, which
 * must be assigned first, loads the face sprite from Resources and fills in the fields.
 */
using UnityEngine;

public class TheCard : MonoBehaviour 
{
	public Vector3 localPositionStart;
	
	public const string folderRoot = "Card43327/";
	
	public const string Hearts = "ch";
	public const string Diamonds = "b";
	public const string Clubs = "k";
	public const string Spades = "p";
	
	public string mast;
	public int value;
	
	public string spritefile;
	
	public Sprite spriteForOpen;
	public static Sprite spriteForClose;
	
	protected bool _open;
	/// <summary>
	/// Setting it also toggles the Collider2D, so a closed card gets no collider events.
	/// </summary>
	public bool isOpen
	{
		get{ return _open; }
		set
		{
			this.GetComponent<Collider2D>().enabled = value;
			_open = value;
			mSpriteRenderer.sprite = value ? spriteForOpen : TheCard.spriteForClose;
		}
	}
	
	protected SpriteRenderer mSpriteRenderer;
	

	public void SetOpen()
	{
		isOpen = true;
	}
	
	public void SetClose()
	{
		isOpen = false;
	}

	void Awake()
	{
		mSpriteRenderer = this.GetComponent<SpriteRenderer>();
		
	}
	
	
	public static GameObject prefabCard;
	
	protected static TheCard CreateCard(string suit, int value, bool isOpen, string spriteFile)
	{
		GameObject cardObject = GameObject.Instantiate(TheCard.prefabCard);
		
		TheCard card = cardObject.GetComponent<TheCard>();
		
		// Cached before isOpen is set, because the setter draws through it.
		card.mSpriteRenderer = card.GetComponent<SpriteRenderer>();
		
		card.spriteForOpen = Resources.Load<Sprite>(TheCard.folderRoot + spriteFile);
		
		card.mast = suit;
		card.value = value;
		card.isOpen = isOpen;
		
		card.spritefile = spriteFile;
		
		// Suit k and value 10 give the name card-k-10; SaveGame1000 stores linked cards by this
		// name and finds them again with it.
		card.name = "card-" + suit + "-" + value;
		
		return card;
	}

}
