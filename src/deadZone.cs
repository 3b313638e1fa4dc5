using UnityEngine;

/// <summary>
/// The trigger below the platforms: a fall spends a life and sends the angel, or ends the run.
/// </summary>
public class deadZone : MonoBehaviour {
	public Transform angelPrefab;
	void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "Player") {
			if(TEXT_player.playerLife >= 1) {
				TEXT_player.playerLife -= 1;
				Instantiate (angelPrefab, Vector3.zero, transform.rotation);
			} else {
				Body.gameOver = true;
				TEXT_body.gameOver = true;
			}
		}
	}
}
