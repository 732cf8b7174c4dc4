/*
 * Enumerates the input sources an axis reading can come from.
 */
using System;
[System.Serializable]
public enum AxisSource
{
    AS_KEYBOARD,
    AS_JOYSTICK,
    AS_DPAD,
    AS_JOYSTICK2
}
