using System;

/// <summary>
///   <para>Pick one of several defined AntiAliasing techniques.</para>
/// </summary>
[Serializable]
public enum AAMode
{
    /// <summary>
    /// Unity saves enum fields as integers, so renumbering changes stored choices.
    /// </summary>
    FXAA2 = 0,
    FXAA3Console = 1,
    FXAA1PresetA = 2,
    FXAA1PresetB = 3,
    NFAA = 4,
    SSAA = 5,
    DLAA = 6,
}
