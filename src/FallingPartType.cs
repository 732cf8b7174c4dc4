/*
 * Falling part kinds; FPT_COUNT is 7, the number of members before it.
 */
using System;
[System.Serializable]
public enum FallingPartType
{
    FPT_NORMAL,
    FPT_ROOT,
    FPT_SMALL,
    FPT_CRASH_DETACH,
    FPT_TURRET,
    FPT_WHEEL,
    FPT_EXPLOSION,
    FPT_COUNT
}
