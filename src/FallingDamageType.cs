/*
 * Falling damage outcomes: damage, destroy or ground explosion, numbered zero to two.
 */
using System;
[System.Serializable]
public enum FallingDamageType
{
    FDT_DAMAGE,
    FDT_DESTROY,
    FDT_GROUND_EXPLOSION
}
