/*
 * Three bloom switches: Auto, On and Off, numbered 0 through 2.
 */
using System;

[Serializable]
public enum HDRBloomMode
{
    Auto = 0,
    On = 1,
    Off = 2,
}
