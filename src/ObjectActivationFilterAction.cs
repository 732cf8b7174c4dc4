using System;
/// <summary>
/// Deactivate is 0, so unset fields hold it.
/// </summary>
[System.Serializable]
public enum ObjectActivationFilterAction
{
    Deactivate,
    Activate
}
