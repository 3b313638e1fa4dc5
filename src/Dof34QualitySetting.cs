/*
 * Two quality levels, numbered from 1 rather than 0.
 */
using System;

[Serializable]
public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2,
}
