/*
 * Billing carrier kinds; BCT_NONE is zero, the default for an unset field.
 */
using System;
[System.Serializable]
public enum BillingCarrierType
{
    BCT_NONE,
    BCT_UNIBILL,
    BCT_CHINA_MOBILE_G_PLUS,
    BCT_CHINA_MOBILE_MM,
    BCT_CHINA_UNICOM,
    BCT_CHINA_TELECOM,
    BCT_CHINA_CT189,
    BCT_CHINA_3_NET
}
