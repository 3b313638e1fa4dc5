/*
 * Adds 0.0085 to Time.timeScale once a second, starting after one second, and Update caps the
 * scale at 1.1.
 */
using UnityEngine;

public class TimeController_TEXT : MonoBehaviour
{
public float increase = 0.02f;
void Start () {
InvokeRepeating("increaseScale",1,1);
increase = 0.0085f;


}

void Update () {

if(Time.timeScale >= 1.1f) 
{
Time.timeScale = 1.1f;
}
}

public void increaseScale () {
Time.timeScale += increase;
}
}
