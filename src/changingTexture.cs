/*
 * Cycles the renderer's main texture through five slots: starting one second after Start, an
 * invoke every 1.5 seconds advances the counter, and each frame Update wraps it back to 0 once it
 * reaches 5 before indexing TextureTypes.
 */
using System;
using UnityEngine;

[Serializable]
public class changingTexture : MonoBehaviour
{
    public float NumberTexture;
    public Texture[] TextureTypes = new Texture[5];

    public virtual void Start()
    {
        NumberTexture = 0;
        InvokeRepeating("changeTexture", 1f, 1.5f);
    }

    public virtual void Update()
    {
        // The counter is a float, so it is truncated to an index.
        if (NumberTexture >= 5)
            NumberTexture = 0;
        renderer.material.mainTexture = TextureTypes[(int)NumberTexture];
    }

    public virtual void changeTexture()
    {
        NumberTexture += 1;
    }
}
