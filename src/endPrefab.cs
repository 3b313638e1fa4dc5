/*
 * Game-over screen with quit, replay and menu buttons. Start plays a slow-motion beat, then a
 * short stretch at normal speed, then freezes time; GUI buttons still work at a time scale of 0.
 */
using System.Collections;
using UnityEngine;

public class endPrefab : MonoBehaviour
{
public Texture quitTexture;
public Texture replayTexture;
public Texture menuTexture;


IEnumerator Start () {
// At 0.2, the 1.5 scaled seconds last about 7.5 real seconds.
Time.timeScale = 0.2f;
yield return new WaitForSeconds(1.5f);
Time.timeScale = 1;
yield return new WaitForSeconds(0.5f);
Time.timeScale = 0;

}

void OnGUI () {
//quit game
if(GUI.Button(
		new Rect(Screen.width * 0.37f,
		Screen.height * 0.7f,
		Screen.width * 0.3f,
		Screen.height * 0.1f),
		quitTexture))
Application.Quit();

//replay
if(GUI.Button(
		new Rect(Screen.width * 0.3f,
		Screen.height * 0.5f,
		Screen.width * 0.45f,
		Screen.height * 0.1f),
		replayTexture))
{
Destroy(this.gameObject);
// The static flag and the time scale are reset before loading so the next scene does not start
// frozen or already over.
Body.gameOver = false;
Time.timeScale = 1;
Application.LoadLevel(1);
}
//goto menu
if(GUI.Button(
		new Rect(Screen.width * 0.3f,
		Screen.height * 0.6f,
		Screen.width * 0.45f,
		Screen.height * 0.1f),
		menuTexture))
{
Destroy(this.gameObject);
Body.gameOver = false;
Time.timeScale = 1;
Application.LoadLevel(0);
}

}
}
