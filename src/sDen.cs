/// <summary>
/// Holds the definition of a den kind, and the constructor is the only place its values are set.
/// Numeric stats and enemy kind are stored as given. Name and Description are resolved through
/// LSM.S from LocalStrings on every read, not cached.
/// </summary>
public class sDen
{
    public sDen(LocalStrings name, LocalStrings description, 
        int attack, int health, int generationProb,
        EnemyKinds enemyKind, SurfaceTypes surface, int maxSpawnCount)
    {
        this.name = name;
        this.description = description;
        this.attack = attack;
        this.health = health;
        this.generationProb = generationProb;
        this.enemyKind = enemyKind;
        this.surface = surface;
        this.maxSpawnCount = maxSpawnCount;
    }

    public string Name { get { return LSM.S(name); } }
    public string Description { get { return LSM.S(description); } }
    public int attack { get; private set; }
    public int maxSpawnCount { get; private set; }
    public int generationProb { get; private set; }
    /// <summary>
    /// Base health: DenEnemyCreator compares a den's current health with half of this value to
    /// decide the spawn bonus.
    /// </summary>
    public int health { get; private set; }
    public EnemyKinds enemyKind { get; private set; }
    public SurfaceTypes surface { get; private set; }

    private LocalStrings name;
    private LocalStrings description;

}
