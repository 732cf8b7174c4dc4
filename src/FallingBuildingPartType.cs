/*
 * Building part kinds, implicitly numbered from FBPT_NORMAL at zero to four.
 */
using System;
[System.Serializable]
public enum FallingBuildingPartType
{
    FBPT_NORMAL,
    FBPT_ROOT,
    FBPT_SMALL,
    FBPT_CRASH_DETACH,
    FBPT_VOLUMETRIC_ROOT
}
