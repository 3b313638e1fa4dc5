/*
 * Runs the title screen. Start plays a timed intro of sounds, spawns ice, swaps which scene
 * objects are shown and stops the camera animator. It then sets ReadyToDispaly, and only after
 * that does OnGUI draw the start and quit buttons. Start triggers the menu animation and restarts
 * the camera animator, then plays two sounds on a timer and loads scene 1. A falling object tagged
 * bananaFall sets off an explosion and, after a delay, the plane animations.
 */
using System.Collections;
using UnityEngine;

public class __menu : MonoBehaviour
{
public Texture startTexture;
public Texture quitTexture;
public Texture iceTexture;
public Texture bg;
public Animator animator;
public AudioClip iceSound;
public AudioClip fireSound;
public AudioClip windSound;
public AudioClip explodeSound;
public AudioClip brandSound;
public Transform bananaFall;
public Transform explodePrefab;
public Transform icePrefab;

public bool ReadyToDispaly = false;
public static bool playCamera;
public GameObject bgTexture;
public GameObject gorillaTexture;
public GameObject DelFire;
public GameObject CameraAnim;
public GameObject plan1;
public GameObject plan2;
public GameObject plan3;
public Animator plan11;
public Animator plan22;
public Animator plan33;
/// <summary>
/// The waits add up to 1.9 seconds before the buttons appear.
/// </summary>
IEnumerator Start () {
animator = (Animator)GetComponent ("Animator");
yield return new WaitForSeconds (0.4f);
audio.PlayOneShot(iceSound);
yield return new WaitForSeconds (1);
Instantiate(icePrefab, Vector3.zero, transform.rotation);
yield return new WaitForSeconds (0.5f);
bgTexture = GameObject.Find("Plane1");
bgTexture.active = false;
gorillaTexture = GameObject.Find("ape");
gorillaTexture.GetComponent<MeshRenderer>().enabled = true;
DelFire = GameObject.Find("DelFire");
DelFire.active = false;
CameraAnim = GameObject.Find("Camera_mainBody");
CameraAnim.GetComponent<Animator>().enabled = false;
plan1 = GameObject.Find("Plane1");
plan1.active = true;
plan2 = GameObject.Find("Plane2");
plan2.active = true;
plan3 = GameObject.Find("Plane3");
plan3.active = true;
ReadyToDispaly = true;

}

/// <summary>
/// Declared as a coroutine so it can wait between the explosion and the plane animations.
/// </summary>
IEnumerator OnTriggerEnter(Collider hit) {
if(hit.gameObject.tag == "bananaFall") {
explode();
audio.PlayOneShot(explodeSound);
Destroy(hit.gameObject);
yield return new WaitForSeconds (2);
plan11 = (Animator)GameObject.Find("Plane1").GetComponent("Animator");
plan11.enabled = true;
plan22 = (Animator)GameObject.Find("Plane2").GetComponent("Animator");
plan22.enabled = true;
plan33 = (Animator)GameObject.Find("Plane3").GetComponent("Animator");
plan33.enabled = true;
yield return new WaitForSeconds (0.25f);
audio.PlayOneShot(brandSound);
}
}

void OnGUI () {
if(ReadyToDispaly == true) {

//start button
if(GUI.Button(new Rect(Screen.width * 0.76f, 
	Screen.height * 0.79f, 
	Screen.width * 0.24f, 
	Screen.height * 0.21f),
	startTexture))
	{
	StartCoroutine(startGame());
	playCamera = true;
	}

//quit button
if(GUI.Button(new Rect(Screen.width * 0, 
	Screen.height * 0.79f, 
	Screen.width * 0.24f, 
	Screen.height * 0.21f),
	quitTexture))
	StartCoroutine(quitGame());
}
}
/// <summary>
/// Sets the trigger at once, then loads scene 1 after 0.5 + 1.55 + 1.2 = 3.25 seconds.
/// </summary>
public IEnumerator startGame() {
animator.SetTrigger ("start");
((Animator)GameObject.Find("Camera_mainBody").GetComponent(typeof(Animator))).enabled = true;
yield return new WaitForSeconds (0.5f);
audio.PlayOneShot(fireSound);
yield return new WaitForSeconds (1.55f);
audio.PlayOneShot(windSound);
yield return new WaitForSeconds (1.2f);
Application.LoadLevel(1);
}

public IEnumerator quitGame() {
yield return new WaitForSeconds (0.5f);
Application.Quit();
}

public void explode() {
Instantiate(explodePrefab,new Vector3(0.006367922f,1.309436f,0.5479335f),
	transform.rotation);
}
}
