/*
 * Eight target types, each with an explicit value from 0 to 7, None last.
 */
using UnityEngine;

public enum EnemyAITargetTypes
{
    Troll = 0,
    Resource = 1,
    Village = 2,
    Sector = 3,
    Web = 4,
    CreateChild = 5,
    ChangeSector = 6,
    None = 7,
}
