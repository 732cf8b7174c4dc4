/*
 * Main menu loading modes, with MMLT_NORMAL at zero as the default.
 */
using System;
[System.Serializable]
public enum MainMenuLoadingType
{
    MMLT_NORMAL,
    MMLT_DONT_DESTROY_LOAD_THEN_TAP,
    MMLT_TAP_THEN_LOAD
}
