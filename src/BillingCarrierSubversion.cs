/*
 * Sub-variants of a billing carrier, with BCS_NONE as value zero.
 */
using System;
[System.Serializable]
public enum BillingCarrierSubversion
{
    BCS_NONE,
    BCS_CHINA_MOBILE_G_PLUS_B,
    BCS_CHINA_MOBILE_MM_BAIDU,
    BCS_3_NET_SOCO_B
}
