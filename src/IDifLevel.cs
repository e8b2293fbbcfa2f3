/*
 * Plain data holder for one difficulty level's tuning values, such as probability multipliers,
 * maximum counts, attack bonus and weather delay, plus a localized description.
 */
using UnityEngine;

public class IDifLevel
{
    public DifKinds difLevel;
    public float kEnemyProb;
    public float kResourceProb;
    public int webProb;
    public int trapMaxCount;
    public int enemyMaxCount;
    public int denMaxCount;
    public int enemyMaxCountBonusCurType;
    public int enemyAttackBonus;
    public int frozeProb;
    public int daysUntillBadWeatherMax;
    public int changeSectorDelay;
    public bool isResurrectWithDelevelingOnly;
    public LocalStrings description;


}
