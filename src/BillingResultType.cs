/*
 * Outcome states of a billing request, from BRT_NONE at zero to BRT_WAIT.
 */
using System;
[System.Serializable]
public enum BillingResultType
{
    BRT_NONE,
    BRT_SUCCESS,
    BRT_FAILED,
    BRT_CANCELLED,
    BRT_WAIT
}
