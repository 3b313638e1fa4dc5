using UnityEngine;

public class EnablePlayer : MonoBehaviour {
	public player enablePlayer;
	void Update () {
		bool t = true;
		// Copies the timed-mode flag onto the player script every frame.
		if (Body__2.EnablePlayer == t) {
		enablePlayer.enabled = true;
		} else {
			enablePlayer.enabled = false;
		}

	}
	

}
