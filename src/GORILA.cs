using UnityEngine;

public class GORILA : MonoBehaviour {
	public Animator Gorilla;
	void Start () {
		Gorilla = (Animator) GetComponent("Animator");
	}
	
	// Update is called once per frame
	void Update () {
		bool t = true;
		if(TEXT_player.shouldNNN == t){
			// Resting fires on every frame that shouldNNN stays true.
			Gorilla.SetTrigger("resting");
		}
		
		if(TEXT_player.shouldAAA == t){
			Gorilla.SetTrigger("jumping");
			// One-shot triggers are cleared after firing, so each request plays once.
			TEXT_player.shouldAAA = false;
		}
		
		if(TEXT_player.shouldBBB == t){
			Gorilla.SetTrigger("switching");
			TEXT_player.shouldBBB = false;
		}
		
	}
}
