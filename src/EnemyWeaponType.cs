/*
 * Enemy weapon kinds with implicit values: EWT_DEFAULT is 0, the six cannon kinds take 1 to 6, and
 * each later family holds five members, so EWT_SPECIAL_1 is 7 and EWT_UNIQUE_5 is 31.
 */
using System;
[System.Serializable]
public enum EnemyWeaponType
{
    EWT_DEFAULT,
    EWT_CANNON_1_SLOW,
    EWT_CANNON_2_SLOW,
    EWT_CANNON_3_SLOW,
    EWT_CANNON_1_FAST,
    EWT_CANNON_2_FAST,
    EWT_CANNON_3_FAST,
    EWT_SPECIAL_1,
    EWT_SPECIAL_2,
    EWT_SPECIAL_3,
    EWT_SPECIAL_4,
    EWT_SPECIAL_5,
    EWT_ROCKET_1,
    EWT_ROCKET_2,
    EWT_ROCKET_UNUSED_3,
    EWT_ROCKET_UNUSED_4,
    EWT_ROCKET_UNUSED_5,
    EWT_FOLLOW_1,
    EWT_FOLLOW_2,
    EWT_FOLLOW_UNUSED_3,
    EWT_FOLLOW_UNUSED_4,
    EWT_FOLLOW_UNUSED_5,
    EWT_EXPLOSIVE_1,
    EWT_EXPLOSIVE_2,
    EWT_EXPLOSIVE_UNUSED_3,
    EWT_EXPLOSIVE_UNUSED_4,
    EWT_EXPLOSIVE_UNUSED_5,
    EWT_UNIQUE_1,
    EWT_UNIQUE_2,
    EWT_UNIQUE_3,
    EWT_UNIQUE_4,
    EWT_UNIQUE_5,
    /// <summary>
    /// Holds 32, the number of members above it.
    /// </summary>
    EWT_COUNT
}
