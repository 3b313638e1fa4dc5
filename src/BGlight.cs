/*
 * Eases the attached light's intensity each frame toward DarkIntensity while angel.MapDarken is
 * true, otherwise toward BrightIntensity, closing deltaTime*smooth of the gap.
 */
using UnityEngine;

public class BGlight : MonoBehaviour {
	
	public float smooth=10;
	public float DarkIntensity;
	public float BrightIntensity= 0.4f;
	// Update is called once per frame
	void Update () {
		if(angel.MapDarken == true){
			light.intensity=Mathf.Lerp(light.intensity, DarkIntensity,Time.deltaTime*smooth);
		}
		else{
			light.intensity=Mathf.Lerp(light.intensity, BrightIntensity,Time.deltaTime*smooth);
		} 
	}
}
