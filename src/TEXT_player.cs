/*
 * Drives the player body on a side-scrolling track, reading keyboard keys and on-screen GUI
 * buttons to jump, switch between two depth lanes and move sideways. An energy bar drains every
 * frame, and bonus pickups refill it, speed up the game and count toward an extra life. Start must
 * finish its 4-second wait before any jump or switch is accepted. Jump, switch and rest states are
 * published as static flags, and haveEnergy is a static that other scripts read.
 */
using System.Collections;
using UnityEngine;

public class TEXT_player : MonoBehaviour
{
/// <summary>
/// Stays false until Start's wait ends, and every jump or switch path checks it.
/// </summary>
public bool ReadyToMove = false;
public float Force_jump = 10;
public float Force_move = 10;
public float maxSpeed = 10;
/// <summary>
/// Lower bound for x velocity, applied in MovementRestricting.
/// </summary>
public float maxSpeed2 = -10;
public float maxVel = 10;
public float height = 4;
public float height2 = 4;
/// <summary>
/// Force along z for a lane switch; its sign comes from OnRight.
/// </summary>
public float height3 = 4;
public AudioClip challengeSound;
public AudioClip jumpSound;
public AudioClip GainHeart;

//jump logic
public bool canJump = false;
public bool tilt = true;

public float moveSpeed = 30;
public float sForce = 300;
public float timeScaleMax;
public float addScaleMax;
public float timeScaleMax2;
public float addScaleMax2;
public Transform TimeController;
public Transform LifeEffects;
public Transform fireBigPrefab;



//switching sides
public float JumpRate = 0.2f;
public bool OnRight = true;
public Texture JumpUpTexture;
public Texture SwitchTexture;

/// <summary>
/// Static, so Start resets it to 0 for each new run.
/// </summary>
public static float playerLife;
/// <summary>
/// Grows by 2 per bonus while no life is held, so 50 bonuses give a life.
/// </summary>
public float banana100;

public Texture NoEnergyTexture;
public Texture EnergyTexture;
public Texture2D progressBarEmpty;
public Texture2D progressBarFull;
/// <summary>
/// Energy in the range 0 to 500, also used as the full bar's pixel width.
/// </summary>
public float progress = 500;
public Vector2 pos = new Vector2(20,40);
public Vector2 size = new Vector2(60,20);
public float duration;
public float amountReduced = 100;

public Animator animator;
public AudioClip fireSound;
public AudioClip eatSound;
public static bool haveEnergy = true;
IEnumerator Start () {
ReadyToMove = false;
canJump = false;
player.ChangeGravity = false;
playerLife = 0;
haveEnergy = true;
shouldJump = false;
shouldSwitch = false;
shouldRest = false;
// Starts slowed down; TimeController objects created later raise it.
Time.timeScale = 0.615f;
OnRight = true;
animator = (Animator)GetComponent ("Animator");
// WaitForSeconds uses scaled time, so at 0.615 this takes about 6.5 real seconds.
yield return new WaitForSeconds (4);
animator.enabled = false;
ReadyToMove = true;

}

//fixed update
void FixedUpdate() {
// Keeps the body between the two lanes, z from 0.4 to 6.
transform.position = new Vector3(transform.position.x, transform.position.y, 
Mathf.Clamp(transform.position.z, 0.4f, 6));
MovementRestricting();
}

//constant updating
public static bool shouldJump;
public static bool shouldSwitch;
public static bool shouldRest;
void Update() {
	
	// Speed caps rise with score; at score 3600, timeScaleMax = 1.15 + 2 = 3.15.
	timeScaleMax2 = TEXT_body.score / 1800;
	addScaleMax2 = TEXT_body.score / 18000;
	timeScaleMax = 1.15f + timeScaleMax2;
	addScaleMax = 0.009f + addScaleMax2;


playerMovement();
	
// Only grants a life when none is held, then starts the count again.
if(banana100 >= 100 && playerLife <= 0){
playerLife += 1;
banana100 = 0;
Instantiate(LifeEffects, new Vector3(0,0,0.835928f), transform.rotation);
audio.PlayOneShot(GainHeart);
}	
	
JumpRate -= Time.deltaTime;
	// Drains 400 per scaled second, so a full bar of 500 lasts 1.25 scaled seconds.
	progress -= Time.deltaTime *400;
	if(progress <= 0)
		{
			progress = 0;	
			haveEnergy = false;
			renderer.material.mainTexture = NoEnergyTexture;
		}
		else
		{
			haveEnergy = true;
			renderer.material.mainTexture = EnergyTexture;
		}
if(progress >=500) 
progress = 500;
		// Caps the speed-ups that bonuses add.
		if(Time.timeScale >= timeScaleMax) {
		Time.timeScale = timeScaleMax;
		}
		// Empties the bar on game over, which also sets haveEnergy to false on the next frame.
		if(TEXT_body.gameOver == true) {
		progress = 0;
		}
}
/*/*PLAYER MOVEMENT*/
public void playerMovement() {
// Set every frame, so this global gravity pulls along +x as well as down.
Physics.gravity = new Vector3 (100,-33,0);

/*/*ON LAND**/
if(Input.GetKeyDown("x") && canJump == true && haveEnergy == true && ReadyToMove == true) {
rigidbody.AddForce(Vector2.up * height);
rigidbody.AddForce (Vector3 .right * -1 * height2);
canJump = false;
shouldJump = true;
}

if(Input.GetKeyDown("z") && canJump == true && haveEnergy == true &&  ReadyToMove == true) {
rigidbody.AddForce(Vector2.up * height);
rigidbody.AddForce (Vector3 .right * -1 * height2);
canJump = false;
shouldSwitch = true;
audio.PlayOneShot(jumpSound);
// Pushes toward +z when on the right and -z otherwise, then flips the lane flag.
if(OnRight == true) {
rigidbody.AddForce(Vector3 .forward * height3);
OnRight = !OnRight;
}

else {
rigidbody.AddForce(Vector3 .forward * height3 * -1);
OnRight = !OnRight;
}
}

// Refills the energy bar straight away.
if(Input.GetKeyDown("a")) 
progress = 500;

if(Input.GetKey("j"))
rigidbody.AddForce(Vector3 .right * -1 * Force_move);
if(Input.GetKey("l"))
rigidbody.AddForce(Vector3 .right * Force_move);
}

public void MovementRestricting() {
if(rigidbody.velocity.x >= maxSpeed)
{
        Vector3 tempVec = rigidbody.velocity;
        tempVec.x = maxSpeed;
        rigidbody.velocity = tempVec;
}

if(rigidbody.velocity.x <= maxSpeed2)
{
        Vector3 tempVec2 = rigidbody.velocity;
        tempVec2.x = maxSpeed2;
        rigidbody.velocity = tempVec2;
}


}

void OnCollisionEnter(Collision hit) {
// Each new contact with a platform lowers Body.pts by 1.
if(hit.gameObject.tag == "platforms") 
Body .pts -= 1;

}

void OnCollisionStay (Collision hit) {
if(hit.gameObject.tag == "platforms") {
canJump = true;
shouldRest = true;
}
}

/// <summary>
/// Leaving any collider clears the ground state, whatever its tag.
/// </summary>
void OnCollisionExit (Collision hit) {
canJump = false;
shouldRest = false;
}

void OnTriggerEnter(Collider hit) {
if(hit.gameObject.tag == "R") {
Destroy(hit.gameObject);
// Clearing first drops any earlier constraints before z position and all rotations are frozen
// again.
rigidbody.constraints = RigidbodyConstraints.None;
rigidbody.constraints |= RigidbodyConstraints.FreezePositionZ;
rigidbody.constraints |= RigidbodyConstraints.FreezeRotationX;
rigidbody.constraints |= RigidbodyConstraints.FreezeRotationY;
rigidbody.constraints |= RigidbodyConstraints.FreezeRotationZ;
collider.isTrigger = false;
tilt = true;
}
if(hit.gameObject.tag == "start") {
Destroy(hit.gameObject);

// A new TimeController starts raising Time.timeScale every second.
Instantiate(TimeController,
Vector3.zero,
transform.rotation);


}
if(hit.gameObject.tag == "READY") {
Body__2.READY = true;
Destroy(hit.gameObject);
audio.PlayOneShot(challengeSound);
}

if(hit.gameObject.tag == "Bonus") {
Destroy(hit.gameObject);
TEXT_body.score += 1;
progress += 500;
// Each bonus raises the speed by 0.009 plus score / 18000, and Update caps the result.
Time.timeScale += addScaleMax;
audio.PlayOneShot(fireSound);
Transform fireBigInstance = (Transform)Instantiate(fireBigPrefab,
transform.position,
transform.rotation);
fireBigInstance.transform.parent = GameObject.Find("Player").transform;
if(playerLife <= 0) {
banana100 += 2;
}
}
}

//GUI
void OnGUI() {

if(TEXT_body.gameOver == false) {
//Jump Texture
if(GUI.RepeatButton(
	new Rect(Screen.width * 0.76f, 
		Screen.height * 0.65f, 
		Screen.width * 0.24f, 
		Screen.height * 0.33f),
		JumpUpTexture))
//jump if collided with ground
if(canJump == true && JumpRate <= 0 && haveEnergy == true &&  ReadyToMove == true){
JUMP();
shouldJump = true;
shouldRest = false;
}

//switching texture
if(GUI.RepeatButton(
	new Rect(Screen.width * 0, 
		Screen.height * 0.65f, 
		Screen.width * 0.24f, 
		Screen.height * 0.33f),
		SwitchTexture))
//jump if collided with ground
if(canJump == true && JumpRate <= 0 && haveEnergy == true &&  ReadyToMove == true){
SWITCH();
shouldSwitch = true;
shouldRest = false;
}
GUI.DrawTexture(new Rect(pos.x,pos.y,size.x,size.y),progressBarEmpty);
// The filled bar's width is progress itself, so it spans 0 to 500 pixels.
GUI.DrawTexture(new Rect(pos.x,pos.y,progress,size.y),progressBarFull);
}
}



public void JUMP() {
//jump
rigidbody.AddForce(Vector2.up * height);
rigidbody.AddForce(Vector3 .right * -1 * height2);
canJump = false;
JumpRate = 0.1f;
}
public void SWITCH() {
//jump
rigidbody.AddForce(Vector2.up * height);
rigidbody.AddForce(Vector3 .right * -1 * height2);
canJump = false;
JumpRate = 0.1f;

audio.PlayOneShot(jumpSound);
//switch sides
if(OnRight == true) {
rigidbody.AddForce(Vector3 .forward * height3);
OnRight = !OnRight;
}

else {
rigidbody.AddForce(Vector3 .forward * height3 * -1);
OnRight = !OnRight;
}

}

public void TPback() {
// Moves the body to the object tagged TP, gives it an upward push and puts it back in the right
// lane.
var objTP = GameObject.FindGameObjectWithTag("TP");
transform.position = objTP.transform.position;
rigidbody.AddForce(Vector2.up * 500);
OnRight = true;
}
}
