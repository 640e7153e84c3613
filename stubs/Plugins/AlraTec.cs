// Stand-in for the start-popup (ad) plugin: no ad is shown; the loading statuses it is given are
// raised one after another in game time.
using System.Collections;
using UnityEngine;

namespace AlraTec
{
	public delegate void ChangeStatusEventHandler(string status, float seconds);

	public class AlraTec : MonoBehaviour
	{
		const float secondsPerStatus = 0.5f;

		/// <summary>
		/// On unless a test turns it off.
		/// </summary>
		public static bool showStartPopup = true;

		public static event ChangeStatusEventHandler ChangeStatus;
		public static event FenriVo.EmptyEventHandler EndShowStatus;

		public static bool isShowStartPopup()
		{
			return showStartPopup;
		}

		/// <summary>
		/// Raises ChangeStatus for each status in turn, secondsPerStatus apart, then EndShowStatus;
		/// the handlers are let go after that. The stand-in shows the statuses once, whatever
		/// repeat says.
		/// </summary>
		public static void SetStatus(string[] statuses, bool repeat)
		{
			new GameObject("AlraTec").AddComponent<AlraTec>().StartCoroutine(ShowStatuses(statuses));
		}

		static IEnumerator ShowStatuses(string[] statuses)
		{
			foreach (string status in statuses)
			{
				if (ChangeStatus != null)
				{
					ChangeStatus(status, secondsPerStatus);
				}
				yield return new WaitForSeconds(secondsPerStatus);
			}
			FenriVo.EmptyEventHandler end = EndShowStatus;
			ChangeStatus = null;
			EndShowStatus = null;
			if (end != null)
			{
				end();
			}
		}
	}
}
