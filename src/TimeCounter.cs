using UnityEngine;

/// <summary>
/// The free-mode stunt clock. StartTime counts Minutes:Seconds down once a second while check is
/// set, and stops at 0:00. It runs on InvokeRepeating, so it goes on while its object is hidden.
/// </summary>
public class TimeCounter : MonoBehaviour {

	public int Minutes;
	public int Seconds;
	public bool check;

	public void StartTime () {
		InvokeRepeating ("countdown", 1, 1);
	}
	void countdown () {
		if (!check) {
			return;
		}
		if (Seconds > 0) {
			Seconds--;
		} else if (Minutes > 0) {
			Minutes--;
			Seconds = 59;
		}
		if (Minutes == 0 && Seconds == 0) {
			CancelInvoke ();
		}
	}
}
