/*
 * Message page kinds, numbered from MPT_OK at zero to MPT_LANDSCAPE at three.
 */
using System;
[System.Serializable]
public enum MessagePageType
{
    MPT_OK,
    MPT_BUY,
    MPT_UPDATE,
    MPT_LANDSCAPE
}
