/*
 * Values 1 and 2 combine to 3, BackgroundAndForeground.
 */
using System;

[Serializable]
public enum BokehDestination
{
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3,
}
