/*
 * Controller kinds, numbered from CT_NONE at zero in declaration order.
 */
using System;
[System.Serializable]
public enum ControllerType
{
    CT_NONE,
    CT_GENERIC,
    CT_XBOX360,
    CT_PS3,
    CT_XPERIA,
    CT_MOGA,
    CT_MFI,
    CT_ICADE,
    CT_ANDROID_TV
}
