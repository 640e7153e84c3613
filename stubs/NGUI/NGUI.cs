// Stand-in for the NGUI script package: the label and button members the game uses. The host
// sends the NGUI clicks (OnPress, OnClick) to a button's object.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UIButton : MonoBehaviour
{
	/// <summary>
	/// A disabled button takes no clicks.
	/// </summary>
	public bool isEnabled = true;
}
