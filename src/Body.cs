/*
 * Drives the climbing mode: the object rises steadily, two interleaved timers spawn platforms 15
 * units above it, and a timed coroutine swaps which prefab they spawn. At start it resets the
 * shared static score state, and every frame it raises the saved HighScore to the live score if
 * that is higher. When gameOver turns true it spawns the end screen once.
 */
using UnityEngine;
using System.Collections;

public class Body : MonoBehaviour {
	
	public static bool gameOver;
	public static int score;
	public static int pts;
	public static int combo;
	public static bool gameOverScore1;
	public float speed = 5;
	public Transform platformPrefabs;
	public Transform platformPrefabs1;
	public Transform platformPrefabs2;
	public Transform platformPrefabs3;
	public Transform platformPrefabs4;
	public Transform CurrentPlatform;
	public Transform endPrefab;
	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	public bool spawnalr;

	// Use this for initialization
	IEnumerator Start () {
		if (PlayerPrefs.HasKey("HighScore") == false){
			PlayerPrefs.SetInt ("HighScore", 0);
		}	
		
		gameOverScore1=false;
		Physics.gravity = new Vector3 (0, -20, 0);
		gameOver = false;
		score = 0;
		pts = 0;
		combo = 0;
		CurrentPlatform = platformPrefabs4;
	
		// Both spawners repeat every 3 seconds but start 1.5 seconds apart, so a platform appears
		// every 1.5 seconds, alternating left and right of centre.
		InvokeRepeating ("spawnPlatforms", 1f, 3f);
		yield return new WaitForSeconds(1.5f);
		InvokeRepeating ("spawnPlatforms2", 1f, 3f);
		// Prefab schedule in scaled time: prefabs4 until 6.5 s, then prefabs3, prefabs2 at 21.5 s,
		// prefabs1 at 36.5 s, and platformPrefabs from 76.5 s.
		yield return new WaitForSeconds (5f);
		CurrentPlatform = platformPrefabs3;
		yield return new WaitForSeconds (15f);
		CurrentPlatform = platformPrefabs2;
		yield return new WaitForSeconds (15f);
		CurrentPlatform = platformPrefabs1;
		yield return new WaitForSeconds (40f);
		CurrentPlatform = platformPrefabs;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.up * speed * Time.deltaTime);
		// spawnalr latches so the end prefab is created and the audio stopped only once per
		// gameOver.
		if(gameOver == true && spawnalr == false){
			Instantiate (endPrefab, Vector3.zero, transform.rotation);
			audio.Stop();
			spawnalr=true;
		}
		SetHighScore ();
	}

	void spawnPlatforms() {
		Instantiate (CurrentPlatform, new Vector3 (Random.Range (-4.2f, -0.5f) ,
				transform.position.y+15, 0f),transform.rotation);
	}
	void spawnPlatforms2() {
		Instantiate (CurrentPlatform, new Vector3 (Random.Range (0.5f, 4.2f) ,
				transform.position.y+15, 0f),transform.rotation);
	}
	
	void OnGUI () {
		if (gameOver == false){	
			
			GUI.Label (new Rect(Screen.width*0.7f,Screen.height*0.17f ,Screen.width*0.4f ,Screen.height*0.2f), "Score: "+score, style1);
			GUI.Label (new Rect(Screen.width*0.3f,Screen.height*0.17f ,Screen.width*0.4f ,Screen.height*0.2f), "Combo: "+combo, style2);

		}
		else{
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.35f ,Screen.width*0.4f ,Screen.height*0.2f), "Your Score: " +score, style3);
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.3f ,Screen.width*0.4f ,Screen.height*0.2f), "HIGH SCORE: " +PlayerPrefs.GetInt("HighScore"), style4);
			
		}
	}
	
	void SetHighScore () {
		if (score > PlayerPrefs.GetInt("HighScore")){
			PlayerPrefs.SetInt ("HighScore", score);
		}
	}

}
