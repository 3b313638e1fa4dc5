/*
 * Shows iceTexture on this object's material at start, then swaps in nTexture 3.7 seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class __gorillaTexture : MonoBehaviour
{
    public Texture iceTexture;
    public Texture nTexture;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the wait doesn't stall other frames.
    /// </summary>
    public virtual IEnumerator Start()
    {
        this.renderer.material.mainTexture = this.iceTexture;
        yield return new WaitForSeconds(3.7f);
        this.renderer.material.mainTexture = this.nTexture;
    }

    public virtual void Update()
    {
    }
}
