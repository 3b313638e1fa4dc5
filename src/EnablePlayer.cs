/*
 * Each frame copies Body__2.EnablePlayer into the enabled flag of the referenced player component.
 */
using UnityEngine;

public class EnablePlayer : MonoBehaviour {
	public player enablePlayer;
	void Update () {
		if (Body__2.EnablePlayer == true) {
		enablePlayer.enabled = true;
		} else {
			enablePlayer.enabled = false;
		}

	}
	

}
