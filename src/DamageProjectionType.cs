/*
 * Damage projection modes: none, damage or graphics, numbered zero to two.
 */
using System;
[System.Serializable]
public enum DamageProjectionType
{
    DPT_NONE,
    DPT_DAMAGE,
    DPT_GRAPHICS
}
