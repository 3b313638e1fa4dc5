/*
 * Five edge detection modes, numbered 0 through 4 in order.
 */
using System;

[Serializable]
public enum EdgeDetectMode
{
    TriangleDepthNormals = 0,
    RobertsCrossDepthNormals = 1,
    SobelDepth = 2,
    SobelDepthThin = 3,
    TriangleLuminance = 4,
}
