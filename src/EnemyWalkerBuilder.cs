/*
 * Builds enemy and den game objects by kind. Initialize fetches the EnemyDictionary from the same
 * GameObject and must run before any other method here. CreateEnemy picks a prefab name by kind,
 * initializes the Enemy component, applies the dictionary definition, registers it on the sector
 * at zero local position and refreshes its view. CreateDen follows the same order from one den
 * prefab and also shows the den's walker. GetSEnemy and GetSDen return definitions without
 * creating anything.
 */
using UnityEngine;

public class EnemyWalkerBuilder : MonoBehaviour 
{

    /// <summary>
    /// These are names handed to PrefabLoader, one per kind in GetPrefab, and the spider name
    /// doubles as the fallback.
    /// </summary>
    [SerializeField] string antPrefab, scorpionPrefab, spiderPrefab, beePrefab, snowSpiderPrefab, snowSpiderLittlePrefab, traderPrefab, slugPrefab, winterellaPrefab, peasantMalePrefab, peasantFemalePrefab, peasantStumpPrefab, winterellaDeadPrefab, scorpionKingPrefab, SnowSpiderRunner, WizardEvil;
    [SerializeField] Den denPrefab;
    EnemyDictionary enemyDictionary;

    public void Initialize()
    {
        enemyDictionary = GetComponent<EnemyDictionary>();
        enemyDictionary.Initialize();
    }

    public Enemy CreateEnemy(Sector sector, EnemyKinds kind)
    {
        GameObject pref;
        Enemy enemy;
#region Prefabs
        // PrefabLoader.GetPrefab already gives a new instance of the loaded prefab, so unlike
        // CreateDen nothing is instantiated here.
        pref = GetPrefab(kind);
        enemy = pref.GetComponent<Enemy>();
        // Initialize runs before Setup and the sector calls. SetSector comes before
        // PlaceToZeroPosition because SetSector reparents the transform without resetting its
        // position.
        enemy.Initialize();
        enemy.Setup(enemyDictionary.GetEnemyStructure(kind));
        enemy.walker.SetSector(sector);
        enemy.walker.PlaceToZeroPosition();
        enemy.UpdateView();
#endregion
        return enemy;
    }

    GameObject GetPrefab(EnemyKinds kind)
    {
        // A kind missing from this switch gets the spider prefab, while CreateEnemy still applies
        // the requested kind's definition, so only the prefab falls back.
        switch (kind)
        {
            case EnemyKinds.Ant:
            return PrefabLoader.GetPrefab(antPrefab);

            case EnemyKinds.Bee:
            return PrefabLoader.GetPrefab(beePrefab);

            case EnemyKinds.Scorpion:
            return PrefabLoader.GetPrefab(scorpionPrefab);
            
            case EnemyKinds.SnowSpider:
            return PrefabLoader.GetPrefab(snowSpiderPrefab);

            case EnemyKinds.Spider:
            return PrefabLoader.GetPrefab(spiderPrefab);

            case EnemyKinds.SnowSpiderLittle:
            return PrefabLoader.GetPrefab(snowSpiderLittlePrefab);

            case EnemyKinds.Trader:
            return PrefabLoader.GetPrefab(traderPrefab);

            case EnemyKinds.Slug:
            return PrefabLoader.GetPrefab(slugPrefab);

            case EnemyKinds.Winterella:
            return PrefabLoader.GetPrefab(winterellaPrefab);

            case EnemyKinds.PeasantMale:
            return PrefabLoader.GetPrefab(peasantMalePrefab);

            case EnemyKinds.PeasantFemale:
            return PrefabLoader.GetPrefab(peasantFemalePrefab);

            case EnemyKinds.Stump:
            return  PrefabLoader.GetPrefab(peasantStumpPrefab);

            case EnemyKinds.WinterellaDead:
            return  PrefabLoader.GetPrefab(winterellaDeadPrefab);

            case EnemyKinds.SnowSpiderRunner:
            return  PrefabLoader.GetPrefab(SnowSpiderRunner);

            case EnemyKinds.WizardEvil:
            return  PrefabLoader.GetPrefab(WizardEvil);

            case EnemyKinds.ScorpionKing:
            return PrefabLoader.GetPrefab(scorpionKingPrefab);
        }
        return PrefabLoader.GetPrefab(spiderPrefab);
    }

    
    public Den CreateDen(Sector sector, EnemyKinds kind)
    {
        Den pref;
        // Every den kind comes from this single prefab, and the kind only picks the sDen
        // definition.
        pref = Instantiate(denPrefab);
        pref.Initialize();
        pref.Setup(enemyDictionary.GetDenStructure(kind));
        pref.walker.SetSector(sector);
        pref.walker.PlaceToZeroPosition();
        pref.UpdateView();
        // Unlike CreateEnemy, the den's walker is shown here explicitly.
        pref.walker.Show();
        return pref;
    }

    public sEnemy GetSEnemy(EnemyKinds kind)
    {
        return enemyDictionary.GetEnemyStructure(kind);
    }

    public sDen GetSDen(EnemyKinds kind)
    {
        return enemyDictionary.GetDenStructure(kind);
    }
}
