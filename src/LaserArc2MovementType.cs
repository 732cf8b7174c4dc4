/*
 * Two movement kinds for LaserArc2, LINEAR at zero and EXP at one.
 */
using System;
[System.Serializable]
public enum LaserArc2MovementType
{
    LINEAR,
    EXP
}
