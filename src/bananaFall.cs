/*
 * Moves the object down its local y axis at 7 units per second.
 */
using UnityEngine;

public class bananaFall : MonoBehaviour
{
void FixedUpdate () {
transform.Translate(Vector2.up * -7 * Time.deltaTime);
}
}
