/*
 * Tutorial steps in declared order, from GTS_START at zero to GTS_END at six.
 */
using System;
[System.Serializable]
public enum GuiTutorialState
{
    GTS_START,
    GTS_CLICK_PLANE_UPGRADE,
    GTS_SHOP_POPUP_1,
    GTS_SHOP_POPUP_2,
    GTS_SHOP_CLICK_CANON,
    GTS_SHOP_CLICK_WEAPON_UPGRADE,
    GTS_END
}
