/// <summary>
/// Holds a den's runtime stats. Setup(sDen) copies the static definition, Setup(lDen) then
/// overwrites only health, and Hurt lowers health with a floor at zero, which IsDead reads.
/// </summary>
public class DenProperties
{
    public DenProperties(Den den)
    {
        this.den = den;
    }

    public string name { get; private set; }
    public string description { get; private set; }
    public int attack { get; private set; }
    public int health { get; private set; }
    public EnemyKinds enemyKind { get; private set; }
    public SurfaceTypes surface { get; private set; }
    public int generationProb { get; private set; }
    public int maxSpawnCount { get; private set; }
    public Den den { get; private set; }

    public void Setup(sDen structureDen)
    {
        maxSpawnCount = structureDen.maxSpawnCount;
        name = structureDen.Name;
        description = structureDen.Description;
        attack = structureDen.attack;
        health = structureDen.health;
        enemyKind = structureDen.enemyKind;
        surface = structureDen.surface;
        generationProb = structureDen.generationProb;
    }

    /// <summary>
    /// Only health changes here; every other field keeps what Setup(sDen) set.
    /// </summary>
    public void Setup(lDen lDen)
    {
        health = lDen.health;
    }

    public void Hurt(int value)
    {
        // Health is clamped at 0, so 5 hurt by 8 becomes 0. A negative value raises health.
        health -= value;
        if (health <= 0)
        {
            health = 0;
        }
    }

    public bool IsDead()
    {
        return health <= 0;
    }

    public int GetAttackWithBonus()
    {
        // The difficulty bonus can be negative, so the result is floored at 1: attack 2 with bonus
        // -4 gives 1.
        var a = attack + DifficultManager.Instance.difLevel.enemyAttackBonus;
        return a < 1 ? 1 : a;
    }
}
