using System;
/// <summary>
/// FadeIn is 0, the value of any unset field.
/// </summary>
[System.Serializable]
public enum MusicFadeType
{
    FadeIn,
    FadeOut
}
