/*
 * Shows the objects of the chosen theme, hides the other theme's objects and puts the matching
 * suit sprite on the card prefab. The theme is applied in Awake; Start then disables the component
 * unless InUpdate is set, in which case Update reapplies it every frame.
 */
using UnityEngine;

public class SetThemeScript : MonoBehaviour 
{
	public GameObject[] ChristmasGameObjects;
	public GameObject[] OriginalGameObjects;
	public bool InUpdate;

	public GameObject cardPrefab;
	public Sprite christmasSuit;
	public Sprite originalSuit;

	void Awake()
	{
		SetTheme()
;	}

	// Use this for initialization
	void Start () 
	{
		if( ! InUpdate)
		{
			this.enabled = false;
		}
	}
	
	/// <summary>
	/// Null entries are skipped, and a theme that is neither Christmas nor Original leaves every
	/// object and the prefab sprite unchanged.
	/// </summary>
	void SetTheme()
	{
		bool isChristmas = ButtonSetTheme.GetTheme() == ButtonSetTheme.ThemeType.Christmas;
		bool isOriginal = ButtonSetTheme.GetTheme() == ButtonSetTheme.ThemeType.Original;
		
		if( isChristmas )
		{
			foreach( GameObject go in ChristmasGameObjects )
			{
				if(go!=null) go.SetActive(true);
			}
			foreach( GameObject go in OriginalGameObjects )
			{
				if(go!=null) go.SetActive(false);
			}
		}
		else
			if( isOriginal )
		{
			foreach( GameObject go in ChristmasGameObjects )
			{
				if(go!=null) go.SetActive(false);
			}
			foreach( GameObject go in OriginalGameObjects )
			{
				if(go!=null) go.SetActive(true);
			}
		}

		if(cardPrefab != null)
		{
			if(isChristmas)
			{
				// This changes the prefab itself, so cards instantiated from it afterwards carry
				// this sprite.
				cardPrefab.GetComponent<SpriteRenderer>().sprite = christmasSuit;
			}
			else
				if(isOriginal)
			{
				cardPrefab.GetComponent<SpriteRenderer>().sprite = originalSuit;
			}

		}
	}
	
	void  Update ()
	{
		if(InUpdate)
		{
			SetTheme();
		}
	}
}
