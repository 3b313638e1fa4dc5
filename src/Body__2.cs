/*
 * Runs the timed mode: at start it lays out all 70 platforms at once, alternating sides and
 * climbing 4.3 units per platform, then counts a timer down each second while READY is true. After
 * 4 seconds it sets the static EnablePlayer flag that the EnablePlayer component mirrors. When the
 * timer runs out it ends the game, saves HighScore2 once and spawns the end screen once.
 */
using UnityEngine;
using System.Collections;

public class Body__2 : MonoBehaviour {
	
	public static bool EnablePlayer = false;
	public static bool READY = false;
	public static int score;
	public static float timez = 30;
	public static bool gameOver;
	public float speed = 5;
	public Transform platformPrefabs;
	public Transform endPrefab;
	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	public bool spawnalr;
	public static bool gameOverScore;
	public float decrease = 1;
	public  bool leftSpawn = true;
	
	IEnumerator Start () {
		Physics.gravity = new Vector3 (0, -40, 0);
		
		if (PlayerPrefs.HasKey("HighScore2") == false){
			PlayerPrefs.SetInt ("HighScore2", 0);
		}	
		Physics.gravity = new Vector3 (0, -40, 0);
		Time.timeScale=0.995f;
		
		gameOverScore=false;
		READY = false;
		gameOver = false;
		EnablePlayer = false;
		// Overrides the field initializer, so each round starts from 50 and lasts 50 one-second
		// ticks with the default decrease of 1.
		timez = 50;
		score = 0;
		
		Spawnings();
		
		InvokeRepeating ("countDown", 1f, 1f);
		yield return new WaitForSeconds (4f);
		
		EnablePlayer = true;
		
	}
	
	void Update () {

		if(gameOver == true && spawnalr == false){
			Instantiate (endPrefab, Vector3.zero, transform.rotation);
			spawnalr=true;

		}
		if (timez <= 0) {
			gameOver=true;
			timez=0;
		}
		// gameOverScore latches so the high score is compared and written only once per round.
		if (!gameOverScore) {
						if (gameOver == true) {
							SetHighScore ();
							gameOverScore=true;
						}
				}
	}
	
	void spawnPlatforms() {
		Instantiate (platformPrefabs, new Vector3 (
			Random.Range (-4.2f, -0.5f),
			transform.position.y+15, 0f),transform.rotation);
		// Moving this object up after each spawn is what staggers the platforms: the nth one,
		// counting from 0, lands near start y + 15 + 4.3 × n.
		transform.Translate (Vector3.up *4.3f);
	}
	
	void spawnPlatforms2() {
		Instantiate (platformPrefabs, new Vector3 (Random.Range (0.5f, 4.2f) ,
				transform.position.y+15, 0f),transform.rotation);
		transform.Translate (Vector3.up *4.3f);
		
	}
	
	void countDown(){
		if (READY == true) {
						timez -= decrease;
				}
		
	}
	
	void OnGUI () {
		if (gameOver == false){	
			
			GUI.Label (new Rect(Screen.width*0.3f,Screen.height*0.17f ,Screen.width*0.4f ,Screen.height*0.2f), "Time: "+timez, style2);
			GUI.Label (new Rect(Screen.width*0.7f,Screen.height*0.17f ,Screen.width*0.4f ,Screen.height*0.2f), "Score: "+score, style1);
			
		}
		else{
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.35f ,Screen.width*0.4f ,Screen.height*0.2f), "Your Score: " +score, style3);
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.3f ,Screen.width*0.4f ,Screen.height*0.2f), "HIGH SCORE: " +PlayerPrefs.GetInt("HighScore2"), style4);
			
			
		}
	}
	
	void SetHighScore () {
		if (score > PlayerPrefs.GetInt("HighScore2")){
			PlayerPrefs.SetInt ("HighScore2", score);
		}
	}
	
	void Spawnings(){
		
		for(int i=0;i<70; i++){
			if (leftSpawn == true) {
				spawnPlatforms();
				leftSpawn = false;
			} else {
				spawnPlatforms2();
				leftSpawn = true;
			}
		}
	}
}
