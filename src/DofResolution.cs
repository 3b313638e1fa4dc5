/*
 * Three resolution levels with values 2, 3 and 4.
 */
using System;

[Serializable]
public enum DofResolution
{
    High = 2,
    Medium = 3,
    Low = 4,
}
