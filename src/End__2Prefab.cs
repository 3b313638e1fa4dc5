/*
 * Slows time to 0.1 and hides the quit and replay buttons until 0.25 scaled seconds, about 2.5
 * real seconds, have passed.
 */
using UnityEngine;
using System.Collections;

public class End__2Prefab : MonoBehaviour {
	
	public Texture quitTexture; 
	public Texture replayTexture; 
	public bool displayPic;
	IEnumerator Start () {
		Time.timeScale = 0.1f;
		displayPic = false;
		yield return new WaitForSeconds (0.25f);
		displayPic = true;
	}
	
	void OnGUI () {
		if (displayPic == true) {
			if (GUI.Button (new Rect (Screen.width*0,Screen.height*0,Screen.width*0.13f,Screen.height*0.16f), quitTexture)) {
				Application.Quit ();
			}
			if (GUI.Button (new Rect (Screen.width*0.35f,Screen.height*0.42f,Screen.width*0.3f,Screen.height*0.35f), replayTexture)) {
				Destroy (this.gameObject);
				// Static flags survive the scene load, so gameOver and haveEnergy are reset before
				// scene 1 is reloaded.
				TEXT_body.gameOver=false;
				TEXT_player.haveEnergy = true;
				Application.LoadLevel (1);
			}
		}

	}
}
