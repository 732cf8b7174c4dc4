/*
 * Four gamepad face-button values, numbered zero to three in declaration order.
 */
using System;
[System.Serializable]
public enum GamePadKeyType
{
    Y_TRIANGLE,
    X_SQUARE,
    A_CROSS,
    B_CIRCLE
}
