using UnityEngine;

public class BONUS : MonoBehaviour {

	public float forceAmount = 10;
	
	// Update is called once per frame
	void Update () {
		// Force is added every frame, so the push keeps building speed.
		this.rigidbody.AddForce(Vector3.right * forceAmount);
	}
}
