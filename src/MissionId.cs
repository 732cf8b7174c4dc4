/*
 * Mission identifiers grouped in numeric blocks; a member without an explicit value takes the
 * previous value plus one, so NORMANDY_3 is 13, SURVIVAL_BERLIN_4 is 102 and AA1_NORMANDY_2 is
 * 1010.
 */
using System;
[System.Serializable]
public enum MissionId
{
    NONE,
    BERLIN_1,
    BERLIN_2,
    BERLIN_3,
    BERLIN_4,
    BERLIN_4_UNDERGROUND,
    BERLIN_3_UNDERGROUND,
    NORMANDY_1 = 11,
    NORMANDY_2,
    NORMANDY_3,
    ALPS_1 = 21,
    ALPS_2,
    ALPS_3,
    JAPAN_1 = 31,
    JAPAN_2,
    SURVIVAL_JAPAN_1 = 101,
    SURVIVAL_BERLIN_4,
    CREDITS = 501,
    AA1_GREEN_1 = 1001,
    AA1_GREEN_2,
    AA1_SIBERIA_1,
    AA1_SIBERIA_2,
    AA1_EGYPT_1,
    AA1_EGYPT_2,
    AA1_SEA_1,
    AA1_SEA_2,
    AA1_NORMANDY_1,
    AA1_NORMANDY_2,
    LOADING_TEST_1 = 50001,
    LOADING_TEST_2
}
