/*
 * Two blend choices for bloom, Screen and Add.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode
{
    Screen = 0,
    Add = 1,
}
