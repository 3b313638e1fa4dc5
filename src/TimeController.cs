/*
 * Speeds the game up over time by adding increase to Time.timeScale once a second, starting one
 * second after Start. The step size falls as time passes: 0.01 at first, 0.0055 after 30 scaled
 * seconds and 0.002 after 15 more. Update holds the scale at no more than 1.5.
 */
using System.Collections;
using UnityEngine;

public class TimeController : MonoBehaviour
{
public float increase = 0.02f;
IEnumerator Start () {
InvokeRepeating("increaseScale",1,1);
increase = 0.01f;
yield return new WaitForSeconds(30);
increase = 0.0055f;
yield return new WaitForSeconds(15);
increase = 0.002f;


}

void Update () {

if(Time.timeScale >= 1.5f) 
{
Time.timeScale = 1.5f;
}
}

public void increaseScale () {
Time.timeScale += increase;
}
}
