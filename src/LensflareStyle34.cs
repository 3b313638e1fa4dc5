using System;

/// <summary>
///   <para>Pick one of several styles.</para>
/// </summary>
[Serializable]
public enum LensflareStyle34
{
    /// <summary>
    /// Unity saves these as integers, so renumbering changes stored choices.
    /// </summary>
    Ghosting = 0,
    Anamorphic = 1,
    Combined = 2,
}
