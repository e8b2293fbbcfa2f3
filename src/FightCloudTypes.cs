/*
 * Three kinds, Swords, Bow and Wand, implicitly numbered 0 to 2.
 */
using UnityEngine;

public enum FightCloudTypes
{
    Swords,
    Bow,
    Wand
}
