/*
 * Builds the table of map events, one MapEvent per type, each joining a card kind, the script that
 * acts on the troll, name and description strings, a good/bad flag and the surfaces where it may
 * happen. The constructor fills the table once through Add; AddFind makes the quest-only finds and
 * Join merges surface lists. Callers then read it through GetMapEvent, IsAv (which asks the event
 * itself) and GetMapEvents. No entry is added or removed after construction.
 */
using System.Collections.Generic;

/// <summary>
/// Every map event the levels may name: its kind, script, texts, good/bad and the surfaces where it
/// can happen. The numbers the events work with are kept together at the top.
/// </summary>
public class MapEventsDictionary {
  // Draw weight of an available event before the troll's own bonus (a Loupe adds 5 to Treasure).
  public const int BASE_WEIGHT = 10;
  // Daily chance in percent that a new '?' appears on the map, and how many may lie there at once.
  public const int MARK_PROB = 30;
  public const int MAX_MARKS = 3;

  /// <summary>
  /// Attack or defence added by the strength or defence tree, lasting TREE_TURNS turns through
  /// AddAttackBonus or AddDefendBonus.
  /// </summary>
  public const int TREE_BONUS = 1;
  public const int TREE_TURNS = 5;
  /// <summary>
  /// Given to Cure and shown as a +2 health pop-up.
  /// </summary>
  public const int BERRY_HEALTH = 2;
  public const int RUSH_POWER = 3;
  /// <summary>
  /// Passed negated; the parameters script caps damage at health minus 1, so a troll at 1 health
  /// takes none: min(1, 1 - 1) = 0, and no Hurt is called.
  /// </summary>
  public const int HOT_PAW_DAMAGE = 1;
  public const int TRAP_DAMAGE = 1;
  // The same power loss a trap gives an enemy (BattleManager.ProcessEnemyInTrap).
  public const int TRAP_POWER = 10;
  /// <summary>
  /// Neighbour radii. The map lifts fog within 2 sectors and the fog witch lays it within 1; the
  /// centre sector is left out of both.
  /// </summary>
  public const int MAP_RADIUS = 2;
  public const int FOG_WITCH_RADIUS = 1;
  /// <summary>
  /// The hurricane's landing is drawn at random among the harmless free sectors within this radius.
  /// </summary>
  public const int HURRICANE_RADIUS = 3;

  /// <summary>
  /// LAND is WARM and SNOW together; these arrays are the surface lists that decide where an event
  /// may happen.
  /// </summary>
  private static readonly SurfaceTypes[] LAND = {
    SurfaceTypes.Desert, SurfaceTypes.Forest, SurfaceTypes.Mountains, SurfaceTypes.River, SurfaceTypes.Field,
    SurfaceTypes.Snow, SurfaceTypes.SnowFire, SurfaceTypes.SnowAfterCataclysm
  };
  private static readonly SurfaceTypes[] WARM = {
    SurfaceTypes.Desert, SurfaceTypes.Forest, SurfaceTypes.Mountains, SurfaceTypes.River, SurfaceTypes.Field
  };
  private static readonly SurfaceTypes[] SNOW = {
    SurfaceTypes.Snow, SurfaceTypes.SnowFire, SurfaceTypes.SnowAfterCataclysm
  };
  /// <summary>
  /// Surfaces of quest sectors; AddFind gives its events only these.
  /// </summary>
  private static readonly SurfaceTypes[] QUEST = {
    SurfaceTypes.QuestAcademy, SurfaceTypes.QuestCave, SurfaceTypes.QuestHole
  };

  // Valuables a treasure may hold; kinds above the current level's number are left out.
  private static readonly FindKinds[] TREASURES = {
    FindKinds.GoldenCoin, FindKinds.GoldBar, FindKinds.Sapphire, FindKinds.GoldenNecklace, FindKinds.GoldenNecklaceWithSapphire
  };
  /// <summary>
  /// Shuffled by the ambush script, which takes the first kind that can live on a free neighbour.
  /// </summary>
  public static readonly EnemyKinds[] PETS = {
    EnemyKinds.Ant, EnemyKinds.Bee, EnemyKinds.Spider, EnemyKinds.Scorpion
  };

  /// <summary>
  /// Keyed by event type; Dictionary.Add throws ArgumentException if a type is added twice.
  /// </summary>
  private IDictionary<MapEventTypes, MapEvent> dictionary;

  public MapEventsDictionary() {
    dictionary = new Dictionary<MapEventTypes, MapEvent>();

    // d1 is the stored description, but the hurricane script always has a custom description, so
    // the card shows d1 or d2 depending on whether a landing exists.
    Add(MapEventTypes.Hurricane, MapEventKinds.Hurricane,
      new MapEventHurricaneScript(HURRICANE_RADIUS, LocalStrings.MAPEVENTS_Hurricane_d1, LocalStrings.MAPEVENTS_Hurricane_d2),
      LocalStrings.MAPEVENTS_Hurricane_h, LocalStrings.MAPEVENTS_Hurricane_d1, false, LAND);
    // Two descriptions make the card say whether the treasure goes into the bag or stays on the
    // sector.
    Add(MapEventTypes.Treasure, MapEventKinds.Treasure,
      new MapEventFindScript(TREASURES, LocalStrings.MAPEVENTS_Treasure_d1, LocalStrings.MAPEVENTS_Treasure_d2),
      LocalStrings.MAPEVENTS_Treasure_h, LocalStrings.MAPEVENTS_Treasure_d1, true, LAND);
    Add(MapEventTypes.FogWitch, MapEventKinds.Research, new MapEventFogScript(FOG_WITCH_RADIUS, false),
      LocalStrings.MAPEVENTS_FogWitch_h, LocalStrings.MAPEVENTS_FogWitch_d, false, LAND);
    // The kind chooses the card picture (assets.GetImage), so the trap, frosty paw and hot paw
    // share the hurricane's. The trap takes 1 capped health and 10 power.
    Add(MapEventTypes.Trap, MapEventKinds.Hurricane, new MapEventTrollParametersScript(-TRAP_DAMAGE, -TRAP_POWER, 0, 0, 0, false),
      LocalStrings.MAPEVENTS_Trap_h, LocalStrings.MAPEVENTS_Trap_d, false, LAND);
    // The two-argument ambush has no sting, so the event is unavailable when no neighbour is free
    // or the enemy cap is reached.
    Add(MapEventTypes.BeeAmbush, MapEventKinds.Enemy, new MapEventAmbushScript(EnemyKinds.Bee, LocalStrings.MAPEVENTS_BeeAmbush_d),
      LocalStrings.MAPEVENTS_BeeAmbush_h, LocalStrings.MAPEVENTS_BeeAmbush_d, false,
      new[] { SurfaceTypes.Field, SurfaceTypes.Forest });
    Add(MapEventTypes.Map, MapEventKinds.Research, new MapEventFogScript(MAP_RADIUS, true),
      LocalStrings.MAPEVENTS_Map_h, LocalStrings.MAPEVENTS_Map_d, true, LAND);
    Add(MapEventTypes.EnemyTrail, MapEventKinds.Research, new MapEventEnemyTrailScript(),
      LocalStrings.MAPEVENTS_EnemyTrail_h, LocalStrings.MAPEVENTS_EnemyTrail_d, true, LAND);
    Add(MapEventTypes.AntsAmbush, MapEventKinds.Enemy, new MapEventAmbushScript(EnemyKinds.Ant, LocalStrings.MAPEVENTS_AntsAmbush_d),
      LocalStrings.MAPEVENTS_AntsAmbush_h, LocalStrings.MAPEVENTS_AntsAmbush_d, false,
      new[] { SurfaceTypes.Forest, SurfaceTypes.Field, SurfaceTypes.Desert });
    Add(MapEventTypes.SpidersAmbush, MapEventKinds.Enemy, new MapEventAmbushScript(EnemyKinds.Spider, LocalStrings.MAPEVENTS_SpidersAmbush_d),
      LocalStrings.MAPEVENTS_SpidersAmbush_h, LocalStrings.MAPEVENTS_SpidersAmbush_d, false,
      new[] { SurfaceTypes.Forest, SurfaceTypes.Mountains });
    Add(MapEventTypes.SnowSpidersAmbush, MapEventKinds.Enemy, new MapEventSnowLittleSpiderAmbushScript(),
      LocalStrings.MAPEVENTS_SnowSpidersAmbush_h, LocalStrings.MAPEVENTS_SnowSpidersAmbush_d, false, SNOW);
    // The three-argument ambush stings: it is always available and poisons the troll when no place
    // is found.
    Add(MapEventTypes.ScorpionsAmbush, MapEventKinds.Enemy,
      new MapEventAmbushScript(EnemyKinds.Scorpion, LocalStrings.MAPEVENTS_ScorpionsAmbush_d1, LocalStrings.MAPEVENTS_ScorpionsAmbush_d2),
      LocalStrings.MAPEVENTS_ScorpionsAmbush_h, LocalStrings.MAPEVENTS_ScorpionsAmbush_d1, false,
      new[] { SurfaceTypes.Desert, SurfaceTypes.Mountains });
    Add(MapEventTypes.HealthBerry, MapEventKinds.Buff, new MapEventTrollParametersScript(BERRY_HEALTH, 0, 0, 0, 0, false),
      LocalStrings.MAPEVENTS_HealthBerry_h, LocalStrings.MAPEVENTS_HealthBerry_d, true, WARM);
    Add(MapEventTypes.StrengthTree, MapEventKinds.Buff, new MapEventTrollParametersScript(0, 0, TREE_BONUS, 0, TREE_TURNS, false),
      LocalStrings.MAPEVENTS_StrengthTree_h, LocalStrings.MAPEVENTS_StrengthTree_d, true,
      new[] { SurfaceTypes.Forest, SurfaceTypes.Field, SurfaceTypes.River });
    Add(MapEventTypes.DefenceTree, MapEventKinds.Buff, new MapEventTrollParametersScript(0, 0, 0, TREE_BONUS, TREE_TURNS, false),
      LocalStrings.MAPEVENTS_DefenceTree_h, LocalStrings.MAPEVENTS_DefenceTree_d, true,
      new[] { SurfaceTypes.Forest, SurfaceTypes.Field, SurfaceTypes.River });
    // Freezing only: zero health, power and bonuses, but the event counts as bad.
    Add(MapEventTypes.FrostyPaw, MapEventKinds.Hurricane, new MapEventTrollParametersScript(0, 0, 0, 0, 0, true),
      LocalStrings.MAPEVENTS_FrostyPaw_h, LocalStrings.MAPEVENTS_FrostyPaw_d, false,
      new[] { SurfaceTypes.Snow, SurfaceTypes.SnowAfterCataclysm, SurfaceTypes.Mountains });
    Add(MapEventTypes.HotPaw, MapEventKinds.Hurricane, new MapEventTrollParametersScript(-HOT_PAW_DAMAGE, 0, 0, 0, 0, false),
      LocalStrings.MAPEVENTS_HotPaw_h, LocalStrings.MAPEVENTS_HotPaw_d, false,
      new[] { SurfaceTypes.Desert, SurfaceTypes.SnowFire });
    // The fallback event of MapEventsProcessor, so it may happen anywhere a '?' can lie.
    Add(MapEventTypes.RushOfSteps, MapEventKinds.Buff, new MapEventTrollParametersScript(0, RUSH_POWER, 0, 0, 0, false),
      LocalStrings.MAPEVENTS_RushOfSteps_h, LocalStrings.MAPEVENTS_RushOfSteps_d, true, Join(LAND, QUEST));
    // As a pet the ambush skips the enemy cap and binds the creature to the troll. With no custom
    // description the card shows the plain text.
    Add(MapEventTypes.Pet, MapEventKinds.Buff, new MapEventAmbushScript(PETS, true),
      LocalStrings.MAPEVENTS_Pet_h, LocalStrings.MAPEVENTS_Pet_d, true, WARM);

    // Met mostly in quest sectors (QuestManager), which the levels' random events never reach.
    Add(MapEventTypes.Stump, MapEventKinds.Enemy, new MapEventAmbushScript(EnemyKinds.Stump, LocalStrings.MAPEVENTS_Stump_d),
      LocalStrings.MAPEVENTS_Stump_h, LocalStrings.MAPEVENTS_Stump_d, false, Join(QUEST, new[] { SurfaceTypes.Forest }));
    Add(MapEventTypes.SnowSpider, MapEventKinds.Enemy, new MapEventAmbushScript(EnemyKinds.SnowSpider, LocalStrings.MAPEVENTS_SnowSpider_d),
      LocalStrings.MAPEVENTS_SnowSpider_h, LocalStrings.MAPEVENTS_SnowSpider_d, false, Join(QUEST, SNOW));
    Add(MapEventTypes.Slug, MapEventKinds.Enemy, new MapEventAmbushScript(EnemyKinds.Slug, LocalStrings.MAPEVENTS_Slug_d),
      LocalStrings.MAPEVENTS_Slug_h, LocalStrings.MAPEVENTS_Slug_d, false,
      Join(QUEST, new[] { SurfaceTypes.River, SurfaceTypes.Forest, SurfaceTypes.Field, SurfaceTypes.Snow, SurfaceTypes.SnowAfterCataclysm }));
    // Each quest find is a single fixed kind with the same text whether or not the bag is full.
    AddFind(MapEventTypes.FindMace, FindKinds.Mace, LocalStrings.MAPEVENTS_FindMace_h, LocalStrings.MAPEVENTS_FindMace_d);
    AddFind(MapEventTypes.FindScroll, FindKinds.Scroll, LocalStrings.MAPEVENTS_FindScroll_h, LocalStrings.MAPEVENTS_FindScroll_d);
    AddFind(MapEventTypes.FindSunStone, FindKinds.SunStone, LocalStrings.MAPEVENTS_FindSunStone_h, LocalStrings.MAPEVENTS_FindSunStone_d);
    AddFind(MapEventTypes.FindQuartzAxe, FindKinds.QuartzAxe, LocalStrings.MAPEVENTS_FindQuartzAxe_h, LocalStrings.MAPEVENTS_FindQuartzAxe_d);
    AddFind(MapEventTypes.FindArmor, FindKinds.Armor, LocalStrings.MAPEVENTS_FindArmor_h, LocalStrings.MAPEVENTS_FindArmor_d);
    AddFind(MapEventTypes.FindPearl, FindKinds.Pearl, LocalStrings.MAPEVENTS_FindPearl_h, LocalStrings.MAPEVENTS_FindPearl_d);
  }

  /// <summary>
  /// Wraps the arguments in a MapEvent under the given type.
  /// </summary>
  private void Add(MapEventTypes type, MapEventKinds kind, IMapEventScript script, LocalStrings name, LocalStrings description, bool isGood, SurfaceTypes[] surfaces) {
    dictionary.Add(type, new MapEvent(type, kind, script, name, description, isGood, surfaces));
  }

  private void AddFind(MapEventTypes type, FindKinds find, LocalStrings name, LocalStrings description) {
    // Finds are always good and drawn as treasure cards; the description also serves as the
    // script's text.
    Add(type, MapEventKinds.Treasure, new MapEventFindScript(find, description), name, description, true, QUEST);
  }

  /// <summary>
  /// Keeps a before b and keeps duplicates; QUEST joined with Forest gives 4 surfaces.
  /// </summary>
  private static SurfaceTypes[] Join(SurfaceTypes[] a, SurfaceTypes[] b) {
    List<SurfaceTypes> list = new List<SurfaceTypes>(a);
    list.AddRange(b);
    return list.ToArray();
  }

  public MapEvent GetMapEvent(MapEventTypes type) {
    // The indexer throws KeyNotFoundException for a type the constructor did not add.
    return dictionary[type];
  }

  public bool IsAv(Sector sector, ITroll troll, MapEventTypes type) {
    // Availability comes from the event itself, for the given sector and troll.
    return GetMapEvent(type).IsAv(sector, troll);
  }

  public IEnumerable<MapEvent> GetMapEvents() {
    // The dictionary's own value collection; its order is not fixed by the Dictionary contract.
    return dictionary.Values;
  }
}
