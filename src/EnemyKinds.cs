/*
 * Enemy kinds, where the first six members carry explicit values from 0 to 5.
 */
using UnityEngine;

public enum EnemyKinds
{
    Ant = 0,
    Spider = 1,
    Scorpion = 2,
    Bee = 3,
    SnowSpider = 4,
    None = 5,
    /// <summary>
    /// Numbering continues after None, so this is 6 and ScorpionKing ends at 16.
    /// </summary>
    SnowSpiderLittle,
    Trader,
    Slug,
    Winterella,
    PeasantMale,
    PeasantFemale,
    Stump,
    WizardEvil,
    WinterellaDead,
    SnowSpiderRunner,
    ScorpionKing
}
