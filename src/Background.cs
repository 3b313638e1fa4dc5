/*
 * Runs the same scroll-and-swap cycle as the text background, but on a 75-second period starting
 * at 63 seconds, with particles two seconds earlier at z -3.
 */
using UnityEngine;

public class Background : MonoBehaviour {

	
	public Transform BGparticles;
	public float BGspeed = 1;
	public Texture[] texturesss = new Texture[6] ; 
	public float currentNO = 1;
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * BGspeed * Time.deltaTime);
		// Wraps the index once it reaches 6, so ChangeBG reads slots 0 to 5 in order.
		if(!(currentNO < 6)){
			currentNO = 0;
		}
	}
	
	void Start () {
		currentNO = 1;
		InvokeRepeating ("particleBG", 61f, 75f);
		InvokeRepeating ("ChangeBG", 63f, 75f);
	}
	
	void particleBG() {

		
		Instantiate (BGparticles, new Vector3 (100f, -1.833551f, -3f), transform.rotation);
	}
	
	void ChangeBG(){
		
		this.renderer.material.mainTexture = texturesss[(int)currentNO];
		player.ChangeGravity = !player.ChangeGravity;
		transform.position = new Vector3 (100f, 1f, 00f);
		currentNO = currentNO+1;
	}
}
