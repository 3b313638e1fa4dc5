/*
 * Three resolution levels, Low to High, numbered 0 through 2.
 */
using System;

[Serializable]
public enum SunShaftsResolution
{
    Low = 0,
    Normal = 1,
    High = 2,
}
