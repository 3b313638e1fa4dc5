/*
 * Mirrors the player's static haveEnergy flag every frame. With no energy it hides all tagObj
 * objects and spawns one ice effect under the Player; when energy returns it shows them again.
 */
using UnityEngine;

public class fireController : MonoBehaviour
{
public bool spawnalr = false;
public GameObject[] tagObj;

public Transform iceParticles;
void Update () {
if(TEXT_player.haveEnergy == false) {

	for(int x = 0; x < tagObj.Length; x++)
	tagObj[x].active = false;
	
	// spawnalr allows only one ice effect for each time energy runs out.
	if(spawnalr == false) {
	Transform iceParticlesInstance = (Transform)Instantiate(iceParticles, 
	transform.position, 
	transform.rotation);
	iceParticlesInstance.transform.parent = GameObject.Find("Player").transform;
	spawnalr = true;
	}
}
	
	if(TEXT_player.haveEnergy == true) {
	
	for(int y = 0; y < tagObj.Length; y++)
	tagObj[y].active = true;
	// Clearing the flag lets the next loss of energy spawn a new effect.
	spawnalr = false;
	}
}
}
