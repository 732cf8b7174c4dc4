/*
 * Two axis directions, horizontal and vertical, as serializable enum values.
 */
using System;
[System.Serializable]
public enum AxisType
{
    AT_HORIZONTAL,
    AT_VERTICAL
}
