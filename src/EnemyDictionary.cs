using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stats of every enemy kind and den, looked up by EnemyKinds. The numbers are kept in the two
/// tables below; the values the code relies on are noted beside them.
/// </summary>
public class EnemyDictionary : MonoBehaviour
{
	/// <summary>
	/// How many children of one kind a lair keeps on the map (before the difficulty bonus), as a
	/// den's maxSpawnCount does.
	/// </summary>
	public const int lairMaxChilds = 2;

	private IDictionary<EnemyKinds, sEnemy> enemies;
	private IDictionary<EnemyKinds, sDen> dens;

	/// <summary>
	/// Calling this again builds fresh tables, so entries are never added twice.
	/// </summary>
	public void Initialize()
	{
		InitializeEnemies();
		InitializeDens();
	}

	/// <summary>
	/// Returns null for a kind with no entry (None).
	/// </summary>
	public sEnemy GetEnemyStructure(EnemyKinds kind)
	{
		sEnemy result;
		if (enemies.TryGetValue(kind, out result))
		{
			return result;
		}
		return null;
	}

	/// <summary>
	/// Returns null for a kind that has no den.
	/// </summary>
	public sDen GetDenStructure(EnemyKinds kind)
	{
		sDen result;
		if (dens.TryGetValue(kind, out result))
		{
			return result;
		}
		return null;
	}

	#region Enemies
	/// <summary>
	/// Stronger kinds stand above weaker ones and have higher attack and health; the kinds that do
	/// not fight (peasants, the wizard, the trader) are last.
	/// What the code implies:
	/// - power: a step costs the sector's walkPrice (1), an attack 10 and a skip 5, so a few points
	///   are a few steps. A lair acts by exact power: 2 spawns a child, then 1 counter-attacks.
	/// - the snow spider is the lair of the little snow spiders (the lair finder ignores trolls in
	///   the winter spider coat); the quartz bomb (20) is made against it, so its health is 20.
	/// - Winterella hides below 30 health, so she and her reborn form start above it.
	/// - a peasant reaching the village takes 3 damage and is removed, so peasants have 3 health.
	/// - the village is a target only for destroyers whose surfaces include the village.
	/// </summary>
	private void InitializeEnemies()
	{
		enemies = new Dictionary<EnemyKinds, sEnemy>();

		SurfaceTypes[] plain = { SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Mountains, SurfaceTypes.River, SurfaceTypes.Desert };
		SurfaceTypes[] all = { SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Mountains, SurfaceTypes.River, SurfaceTypes.Desert, SurfaceTypes.Snow, SurfaceTypes.SnowAfterCataclysm };
		SurfaceTypes[] allAndVillage = { SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Mountains, SurfaceTypes.River, SurfaceTypes.Desert, SurfaceTypes.Snow, SurfaceTypes.SnowAfterCataclysm, SurfaceTypes.Village };
		SurfaceTypes[] snow = { SurfaceTypes.Snow, SurfaceTypes.SnowAfterCataclysm };
		FindKinds[] none = { };
		FindKinds[] berries = { FindKinds.Acorn, FindKinds.Blueberry, FindKinds.Cowberry, FindKinds.SeaBuckthorn, FindKinds.Grass };
		FindKinds[] flowers = { FindKinds.Flower, FindKinds.Blueberry, FindKinds.Cowberry, FindKinds.SeaBuckthorn };
		FindKinds[] greens = { FindKinds.Grass, FindKinds.Root, FindKinds.Flower, FindKinds.Blueberry, FindKinds.Cowberry };
		EnemyKinds[] noChilds = { };

		// Arguments: kind, name, isPredator, isDestroyer, isWeb, isSlave, isTrader, isLair, isPoison,
		// isRanger, canGoToWeb, power, attack, health, healthMax, regeneration, AIRadius, eaten finds,
		// surfaces, description, childs.
		Add(new sEnemy(EnemyKinds.WinterellaDead, LocalStrings.ENEMY_Winterella_h, true, true, false, false, false, false, false, false, true, 3, 7, 50, 50, 3, 4, none, allAndVillage, LocalStrings.ENEMY_Winterella_d, noChilds));
		Add(new sEnemy(EnemyKinds.Winterella, LocalStrings.ENEMY_Winterella_h, true, true, false, false, false, false, false, false, true, 3, 6, 40, 40, 2, 4, none, allAndVillage, LocalStrings.ENEMY_Winterella_d, noChilds));
		Add(new sEnemy(EnemyKinds.ScorpionKing, LocalStrings.ENEMY_ScorpionKing_h, true, true, false, false, false, false, false, true, false, 2, 6, 25, 25, 2, 3, none, new SurfaceTypes[] { SurfaceTypes.Desert, SurfaceTypes.Mountains, SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Village }, LocalStrings.ENEMY_ScorpionKing_d, noChilds));
		Add(new sEnemy(EnemyKinds.SnowSpider, LocalStrings.ENEMY_SnowSpider_h, true, false, true, false, false, true, false, false, true, 2, 5, 20, 20, 2, 1, none, snow, LocalStrings.ENEMY_SnowSpider_d, new EnemyKinds[] { EnemyKinds.SnowSpiderLittle }));
		Add(new sEnemy(EnemyKinds.Stump, LocalStrings.ENEMY_Stump_h, true, false, false, false, false, false, false, false, false, 1, 4, 10, 10, 1, 1, none, all, LocalStrings.ENEMY_Stump_d, noChilds));
		Add(new sEnemy(EnemyKinds.SnowSpiderRunner, LocalStrings.ENEMY_SnowSpider_h, true, true, false, false, false, false, false, false, true, 4, 4, 8, 8, 1, 4, none, allAndVillage, LocalStrings.ENEMY_SnowSpider_d, noChilds));
		Add(new sEnemy(EnemyKinds.Slug, LocalStrings.ENEMY_Slug_h, true, false, false, false, false, false, true, false, true, 2, 3, 8, 8, 2, 2, greens, all, LocalStrings.ENEMY_Slug_d, noChilds));
		Add(new sEnemy(EnemyKinds.SnowSpiderLittle, LocalStrings.ENEMY_SnowSpiderLittle_h, true, true, true, false, false, false, false, false, true, 3, 3, 6, 6, 1, 3, none, allAndVillage, LocalStrings.ENEMY_SnowSpiderLittle_d, noChilds));
		Add(new sEnemy(EnemyKinds.Scorpion, LocalStrings.ENEMY_Scorpion_h, true, true, false, false, false, false, false, false, false, 2, 3, 5, 5, 1, 3, none, new SurfaceTypes[] { SurfaceTypes.Desert, SurfaceTypes.Mountains, SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Village }, LocalStrings.ENEMY_Scorpion_d, noChilds));
		Add(new sEnemy(EnemyKinds.Spider, LocalStrings.ENEMY_Spider_h, true, false, true, false, false, false, false, false, true, 2, 2, 5, 5, 1, 3, none, plain, LocalStrings.ENEMY_Spider_d, noChilds));
		Add(new sEnemy(EnemyKinds.Bee, LocalStrings.ENEMY_Bee_h, true, false, false, false, false, false, false, false, false, 3, 2, 3, 3, 1, 3, flowers, plain, LocalStrings.ENEMY_Bee_d, noChilds));
		Add(new sEnemy(EnemyKinds.Ant, LocalStrings.ENEMY_Ant_h, true, true, false, false, false, false, false, false, false, 2, 1, 3, 3, 1, 2, berries, new SurfaceTypes[] { SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Desert, SurfaceTypes.Mountains, SurfaceTypes.Village }, LocalStrings.ENEMY_Ant_d, noChilds));
		Add(new sEnemy(EnemyKinds.PeasantFemale, LocalStrings.ENEMY_PeasantFemale_h, false, false, false, false, false, false, false, false, false, 2, 1, 3, 3, 0, 2, none, allAndVillage, LocalStrings.ENEMY_PeasantFemale_d, noChilds));
		Add(new sEnemy(EnemyKinds.PeasantMale, LocalStrings.ENEMY_PeasantMale_h, false, false, false, false, false, false, false, false, false, 2, 1, 3, 3, 0, 2, none, allAndVillage, LocalStrings.ENEMY_PeasantMale_d, noChilds));
		Add(new sEnemy(EnemyKinds.WizardEvil, LocalStrings.ENEMY_EvilWizard_h, false, false, false, false, false, false, false, false, true, 2, 0, 10, 10, 1, 2, none, all, LocalStrings.ENEMY_EvilWizard_d, noChilds));
		Add(new sEnemy(EnemyKinds.Trader, LocalStrings.ENEMY_Trader_h, false, false, false, false, true, false, false, false, false, 2, 0, 5, 5, 1, 2, none, all, LocalStrings.ENEMY_Trader_d, noChilds));
	}

	private void Add(sEnemy enemy)
	{
		enemies.Add((EnemyKinds)enemy.kind, enemy);
	}
	#endregion

	#region Dens
	/// <summary>
	/// Stronger dens above weaker ones. generationProb is a percent per turn; a den below half its
	/// health spawns more often (Settings.enemyGenDeathBonus), and maxSpawnCount caps the free
	/// enemies of its kind.
	/// </summary>
	private void InitializeDens()
	{
		dens = new Dictionary<EnemyKinds, sDen>();

		// Arguments: name, description, attack, health, generationProb, enemyKind, surface,
		// maxSpawnCount.
		Add(new sDen(LocalStrings.DEN_Stump_h, LocalStrings.DEN_Stump_d, 3, 14, 20, EnemyKinds.Stump, SurfaceTypes.Forest, 2));
		Add(new sDen(LocalStrings.DEN_Slug_h, LocalStrings.DEN_Slug_d, 3, 12, 20, EnemyKinds.Slug, SurfaceTypes.Snow, 2));
		Add(new sDen(LocalStrings.DEN_SnowSpiderLittle_h, LocalStrings.DEN_SnowSpiderLittle_d, 3, 10, 25, EnemyKinds.SnowSpiderLittle, SurfaceTypes.Snow, 2));
		Add(new sDen(LocalStrings.DEN_Scorpion_h, LocalStrings.DEN_Scorpion_d, 2, 10, 25, EnemyKinds.Scorpion, SurfaceTypes.Desert, 2));
		Add(new sDen(LocalStrings.DEN_Spider_h, LocalStrings.DEN_Spider_d, 2, 8, 25, EnemyKinds.Spider, SurfaceTypes.Forest, 2));
		Add(new sDen(LocalStrings.DEN_Bee_h, LocalStrings.DEN_Bee_d, 1, 6, 30, EnemyKinds.Bee, SurfaceTypes.Forest, 3));
		Add(new sDen(LocalStrings.DEN_Ant_h, LocalStrings.DEN_Ant_d, 1, 6, 30, EnemyKinds.Ant, SurfaceTypes.Field, 3));
	}

	private void Add(sDen den)
	{
		dens.Add(den.enemyKind, den);
	}
	#endregion
}
