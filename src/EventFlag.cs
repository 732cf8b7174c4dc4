/*
 * Event rules as plain sequential values from EF_NO_REVIVE at 0 to EF_SPEED_ICON at 54; they are
 * not bit masks, since there is no Flags attribute and the values are not powers of two.
 */
using System;
[System.Serializable]
public enum EventFlag
{
    EF_NO_REVIVE,
    EF_VIDEO_REVIVE,
    EF_NO_SPECIAL_WEAPONS,
    EF_NO_TURRET_SHOOT,
    EF_NO_ANIM,
    EF_NO_BOSS,
    EF_BOSS_ONLY,
    EF_ONE_PASS,
    EF_FREE_PLANE,
    EF_FREE_MISSION,
    EF_NO_CANNON,
    /// <summary>
    /// EF_UPGRADE_n equals n + 10, so EF_UPGRADE_1 is 11 and EF_UPGRADE_21 is 31.
    /// </summary>
    EF_UPGRADE_1,
    EF_UPGRADE_2,
    EF_UPGRADE_3,
    EF_UPGRADE_4,
    EF_UPGRADE_5,
    EF_UPGRADE_6,
    EF_UPGRADE_7,
    EF_UPGRADE_8,
    EF_UPGRADE_9,
    EF_UPGRADE_10,
    EF_UPGRADE_11,
    EF_UPGRADE_12,
    EF_UPGRADE_13,
    EF_UPGRADE_14,
    EF_UPGRADE_15,
    EF_UPGRADE_16,
    EF_UPGRADE_17,
    EF_UPGRADE_18,
    EF_UPGRADE_19,
    EF_UPGRADE_20,
    EF_UPGRADE_21,
    EF_NO_SIDE_PLANES,
    EF_SIDE_PLANES_1,
    EF_SIDE_PLANES_2,
    EF_SIDE_PLANES_3,
    EF_SIDE_PLANES_4,
    EF_SIDE_PLANES_5,
    EF_FORMATION_1,
    EF_FORMATION_2,
    /// <summary>
    /// These groups start at suffix 0: EF_SPECIAL_WEAPON_0 is 40 and EF_TAIL_GUNNER_0 is 46.
    /// </summary>
    EF_SPECIAL_WEAPON_0,
    EF_SPECIAL_WEAPON_1,
    EF_SPECIAL_WEAPON_2,
    EF_SPECIAL_WEAPON_3,
    EF_SPECIAL_WEAPON_4,
    EF_SPECIAL_WEAPON_5,
    EF_TAIL_GUNNER_0,
    EF_TAIL_GUNNER_1,
    EF_TAIL_GUNNER_2,
    EF_TAIL_GUNNER_3,
    EF_TAIL_GUNNER_4,
    EF_TAIL_GUNNER_5,
    EF_CYCLE,
    EF_CYCLE_NO_TAIL_GUNNER,
    EF_SPEED_ICON
}
