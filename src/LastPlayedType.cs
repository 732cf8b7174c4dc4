/*
 * Modes last played: arcade, survival or event, numbered zero to two.
 */
using System;
[System.Serializable]
public enum LastPlayedType
{
    LPT_ARCADE,
    LPT_SURVIVAL,
    LPT_EVENT
}
