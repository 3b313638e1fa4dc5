/*
 * Changes this renderer's texture after 40 seconds and every 58 seconds after that. The index goes
 * 1 to 5, then Update wraps it to 0.
 */
using UnityEngine;

public class buildings : MonoBehaviour
{
public float currentNO = 1;
public Texture[] texturesss = new Texture[6];
void Update () {
// Runs between the calls, so an index of 6 is back at 0 before ChangePIC uses it.
if(currentNO >= 6)
currentNO = 0;
}
void Start () {
currentNO = 1;
InvokeRepeating("ChangePIC", 40, 58);
}

public void ChangePIC() {
renderer.material.mainTexture = texturesss[(int)currentNO];
currentNO += 1;
}
}
