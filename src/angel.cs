/*
 * Waits one second, then on any touch or the c key removes itself and sends the player back to the
 * TP point. It also sets timeScale to 0.75 and clears the static MapDarken flag.
 */
using System.Collections;
using UnityEngine;

public class angel : MonoBehaviour
{
public static bool MapDarken;
public GameObject script;
public bool ReadyToPress = false;
IEnumerator Start () {
MapDarken = true;
ReadyToPress = false;
yield return new WaitForSeconds (1);
ReadyToPress = true;
}

void Update () {
if(ReadyToPress == true) {
//touch
if(Input.touchCount > 0) 
TPbackLah();
if(Input.GetKeyDown("c"))
TPbackLah();
}


}

public void TPbackLah() {
// Destroy happens at the end of the frame, so the lines below still run.
Destroy(this.gameObject);
((TEXT_player)GameObject.Find("Player").GetComponent(typeof(TEXT_player))).TPback();
Time.timeScale = 0.75f;
MapDarken = false;
}
}
