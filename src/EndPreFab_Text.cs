/*
 * Acts as a game-over menu: it slows time to 0.2 for 1.5 scaled seconds, runs at normal speed for
 * 0.5, then freezes, while its buttons quit, replay scene 1 or return to scene 0.
 */
using UnityEngine;
using System.Collections;

public class EndPreFab_Text : MonoBehaviour {
	
	public Texture quitTexture; 
	public Texture replayTexture; 
	public Texture menuTexture; 
	
	IEnumerator Start () {
		Time.timeScale=0.2f;
		yield return new WaitForSeconds(1.5f);
		Time.timeScale=1f;
		yield return new WaitForSeconds(0.5f);
		Time.timeScale=0.0f;
	}
	
	void OnGUI () {
		if (GUI.Button (new Rect (Screen.width*0.37f,Screen.height*0.7f,Screen.width*0.3f,Screen.height*0.1f), quitTexture)) {
			Application.Quit ();
		}
		if (GUI.Button (new Rect (Screen.width*0.3f,Screen.height*0.5f,Screen.width*0.45f,Screen.height*0.1f), replayTexture)) {
			Destroy (this.gameObject);
			TEXT_body.gameOver=false;
			// Time.timeScale persists across scene loads, so it is restored to 1 before loading,
			// else the next scene would stay frozen.
			Time.timeScale=1.0f;
			Application.LoadLevel (1);
		}
		if (GUI.Button (new Rect (Screen.width*0.3f,Screen.height*0.6f,Screen.width*0.45f,Screen.height*0.1f), menuTexture)) {
			Destroy (this.gameObject);
			TEXT_body.gameOver=false;
			Time.timeScale=1.0f;
			Application.LoadLevel (0);
		}
	}
}
