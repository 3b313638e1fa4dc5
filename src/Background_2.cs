/*
 * Shows one texture picked at random at start; integer Random.Range excludes Length.
 */
using UnityEngine;

public class Background_2 : MonoBehaviour {
	public Texture[] texturesss = new Texture[3] ; 
	
	// Use this for initialization
	void Start () {
		this.renderer.material.mainTexture=texturesss[Random.Range(0,texturesss.Length)];
	}
}
