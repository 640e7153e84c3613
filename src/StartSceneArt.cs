using UnityEngine;

public class StartSceneArt : MonoBehaviour {
	
	public SpriteRenderer background;
	
	public Mode modeSplashscreen = Mode.fitIn;
	
	public enum Mode{
		none, fitIn
	}
	
	void Start () 
	{
		// логические единицы размера спрайта в игре
		if(background != null && background.sprite != null)
		{
			float definedHeight = background.sprite.bounds.size.y;
			float definedWidth = background.sprite.bounds.size.x;
			//размер экрана в пикселях
			float actualHeight = Screen.height;
			float actualWidth = Screen.width;	
			//половина размеров спрайта в логических единицах
			float downscaleHeight = 0.5f * definedHeight;		
			float downscaleWidth = 0.5f * definedWidth;
			//вариант получения отношения с помощью логических единиц
			if(modeSplashscreen == Mode.fitIn)
			{
				float definedAspect = definedWidth / definedHeight;
				float actualAspect = actualWidth / actualHeight;		
				
				float ajustment;	
				if(definedAspect < actualAspect)
				{
					// The screen is wider than the sprite, so the size is set from the width. For
					// a 16-wide sprite on a 2.0 screen aspect, the size is 8/2 = 4.
					ajustment = downscaleWidth / actualAspect;
				}
				else
				{
					// The size is half the sprite height, so the full height fits and the sides
					// are cropped.
					ajustment = downscaleHeight;
				}
				
				GetComponent<Camera>().orthographicSize = ajustment;
			}
		}
	}
}
