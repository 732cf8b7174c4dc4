/*
 * Reasons a game finished; GFR_NONE, value zero, is the unset default.
 */
using System;
[System.Serializable]
public enum GameFinishedReason
{
    GFR_NONE,
    GFR_ARCADE_VICTORY,
    GFR_GAME_OVER,
    GFR_EXIT,
    GFR_TUTORIAL,
    GFR_DEMO_END
}
