using UnityEngine;

public class GORILA : MonoBehaviour {
	public Animator Gorilla;
	void Start () {
		Gorilla = (Animator) GetComponent("Animator");
	}
	
	// Update is called once per frame
	void Update () {
		if(TEXT_player.shouldRest == true){
			// Resting fires on every frame that shouldRest stays true.
			Gorilla.SetTrigger("resting");
		}
		
		if(TEXT_player.shouldJump == true){
			Gorilla.SetTrigger("jumping");
			// One-shot triggers are cleared after firing, so each request plays once.
			TEXT_player.shouldJump = false;
		}
		
		if(TEXT_player.shouldSwitch == true){
			Gorilla.SetTrigger("switching");
			TEXT_player.shouldSwitch = false;
		}
		
	}
}
