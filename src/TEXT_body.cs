using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class TEXT_body : MonoBehaviour
{
	public float speed = 5f;

	public Transform endPrefab;

	public Transform DeathEffects;

	[NonSerialized]
	public static bool gameOver;

	[NonSerialized]
	public static float score;

	public bool spawnalr;

	public bool YayHighScore;

	public bool displayPic;

	public GameObject[] spawnpoints;

	public GameObject currentPoint;

	public bool newHighScore;

	public Texture2D highScoreTexture;

	public Vector2 pos;

	public Vector2 size;

	public AudioClip highScoreSound;

	/// <summary>
	/// Kept as a float but used as a prefab index: changeTEXTURE raises it and Update wraps it back
	/// to 0 once it reaches 5.
	/// </summary>
	public float currentPlatformNO;

	public GameObject currentdelpoint;

	public GameObject[] spawnpointdel;

	public Transform[] platformPrefabs10;

	public Transform CURRENTplatform00;

	[NonSerialized]
	public static bool gameOverScore1;

	[NonSerialized]
	public static bool banneralr;

	[NonSerialized]
	public static bool fullalr;

	public GUIStyle style1;

	public GUIStyle style2;

	public GUIStyle style222;

	public GUIStyle style3;

	public GUIStyle style4;

	public GUIStyle style5;

	public TEXT_body()
	{
		spawnpoints = new GameObject[3];
		// Computed from the screen size when the component is constructed, so later resolution
		// changes do not move the high-score texture.
		pos = new Vector2(Screen.width * 30f / 100f, Screen.height * 40f / 100f);
		size = new Vector2(60f, 20f);
		spawnpointdel = new GameObject[1];
		platformPrefabs10 = new Transform[5];
	}

	public virtual void Start()
	{
		displayPic = false;
		banneralr = false;
		fullalr = false;
		if (!PlayerPrefs.HasKey("HighScore"))
		{
			PlayerPrefs.SetInt("HighScore", 0);
		}
		gameOverScore1 = false;
		gameOver = false;
		score = 0f;
		currentPlatformNO = 0f;
		// Needs platformPrefabs10 to have at least one element.
		CURRENTplatform00 = platformPrefabs10[(int)currentPlatformNO];
		// The first platform spawns after one second and then one spawns every second; the prefab
		// index advances first at 40 seconds and then every 54.
		InvokeRepeating("spawnPlatforms10", 1f, 1f);
		InvokeRepeating("changeTEXTURE", 40f, 54f);
	}

	public virtual void Update()
	{
		base.transform.Translate(Vector3.up * speed * Time.deltaTime);
		// spawnalr makes the end prefab, death effects and audio stop happen on the first
		// game-over frame only.
		if (gameOver && !spawnalr)
		{
			Object.Instantiate(endPrefab, Vector3.zero, base.transform.rotation);
			Object.Instantiate(DeathEffects, new Vector3(0f, 0f, 0.835928f), base.transform.rotation);
			audio.Stop();
			spawnalr = true;
			StartCoroutine_Auto(callDisplay());
		}
		// For example, 4 becomes 5 after changeTEXTURE, and here it resets to 0.
		if (!(currentPlatformNO < 5f))
		{
			currentPlatformNO = 0f;
		}
		SetHighScore();
		// playAudio clears YayHighScore before its first yield, so a coroutine is only started
		// again after SetHighScore sets the flag again.
		if (gameOver && YayHighScore)
		{
			StartCoroutine_Auto(playAudio());
		}
	}

	public virtual IEnumerator callDisplay()
	{
		yield return new WaitForSeconds(0.2f);
		displayPic = true;
	}

	public virtual void spawnPlatforms10()
	{
		// The integer Random.Range excludes its upper bound, so any element of spawnpointdel can
		// be picked.
		currentdelpoint = spawnpointdel[Random.Range(0, Extensions.get_length(spawnpointdel))];
		// The modulo keeps the index within the five prefabs, even in the call before Update wraps
		// the counter.
		Object.Instantiate(platformPrefabs10[(int)currentPlatformNO % 5], currentdelpoint.transform.position, base.transform.rotation);
	}

	public virtual void changeTEXTURE()
	{
		currentPlatformNO++;
	}

	public virtual void OnGUI()
	{
		if (!gameOver)
		{
			// All rectangles are percentages of the current screen size.
			GUI.Label(new Rect(Screen.width * 1.5f / 100f, Screen.height * 9f / 100f, Screen.width * 45f / 100f, Screen.height * 25f / 100f), " ", style1);
			GUI.Label(new Rect(Screen.width * 2.9f / 100f, Screen.height * 29f / 100f, Screen.width * 40f / 100f, Screen.height * 20f / 100f), RuntimeServices.op_Addition("x ", score), style2);
			if (TEXT_player.playerLife >= 1)
			{
				GUI.Label(new Rect(Screen.width * 38.8f / 100f, Screen.height * 5.5f / 100f, Screen.width * 40f / 100f, Screen.height * 20f / 100f), RuntimeServices.op_Addition("x ", TEXT_player.playerLife), style222);
			}
		}
		if (gameOver && displayPic)
		{
			GUI.Label(new Rect(Screen.width * 0, Screen.height * 19f / 100f, Screen.width * 40f / 100f, Screen.height * 20f / 100f), " ", style3);
			GUI.Label(new Rect(Screen.width * 30f / 100f, Screen.height * 23.5f / 100f, Screen.width * 40f / 100f, Screen.height * 20f / 100f), RuntimeServices.op_Addition("Your Score: ", score), style5);
			GUI.Label(new Rect(Screen.width * 30f / 100f, Screen.height * 18f / 100f, Screen.width * 40f / 100f, Screen.height * 20f / 100f), RuntimeServices.op_Addition("HIGH SCORE: ", PlayerPrefs.GetInt("HighScore")), style4);
		}
		if (newHighScore && gameOver)
		{
			GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), highScoreTexture);
		}
	}

	public virtual void SetHighScore()
	{
		if (score > PlayerPrefs.GetInt("HighScore"))
		{
			YayHighScore = true;
			// The cast truncates, so a score of 12.7 is stored as 12.
			PlayerPrefs.SetInt("HighScore", (int)score);
		}
	}

	public virtual IEnumerator playAudio()
	{
		YayHighScore = false;
		yield return new WaitForSeconds(0.15f);
		newHighScore = true;
		audio.PlayOneShot(highScoreSound);
	}

	public virtual void Main()
	{
	}
}
