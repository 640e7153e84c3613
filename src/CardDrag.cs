using UnityEngine;

/// <summary>
/// The player drags an unlocked card of their hand onto the table while touchOn.
/// </summary>
public class CardDrag : MonoBehaviour {

	public static bool touchOn;

	public bool flag_inPlayerHand = true;

	TheCard1000 cardMy;
	bool dragging;

	void Awake ()
	{
		cardMy = GetComponent<TheCard1000> ();
	}

	void OnMouseDown ()
	{
		dragging = touchOn && flag_inPlayerHand && cardMy.unlockCard && !cardMy.gray;
	}

	void OnMouseDrag ()
	{
		if (dragging)
		{
			transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		}
	}

	/// <summary>
	/// Let go nearer the table than its own cell, the card is played; else it goes back.
	/// </summary>
	void OnMouseUp ()
	{
		if (!dragging)
		{
			return;
		}
		dragging = false;
		if (Vector3.Distance (transform.position, Table.single.transform.position) < Vector3.Distance (transform.position, transform.parent.position))
		{
			touchOn = false;
			flag_inPlayerHand = false;
			YouTurnScript.Hide ();
			MyMarriage.HideAll ();
			bool leads = Table.single.EmptyTable ();
			Table.single.AddAnim (cardMy, 0.3f, 0f);
			if (leads)
			{
				CompHand.single.NextMove ();
			}
		}
		else
		{
			transform.localPosition = cardMy.localPositionStart;
		}
	}
}
