/// <summary>
/// Builds and serves a fixed catalogue of collectable items. One master table describes every
/// FindKinds value, sparse side tables add food, seed, weapon, potion, tool and modifier data for
/// only some kinds, and a small table holds a display entry for each FindTypes category. Initialize
/// fills all eight dictionaries and must run before any lookup, because every getter and query
/// dereferences a field that stays null until then. The single-item getters return null for a key
/// their table lacks, while the list queries scan the master table and return a new list that is
/// empty when nothing matches. Building the master table reads sprites from
/// FindsManager.Instance.assets, so that object must be ready when Initialize is called.
/// </summary>
public class FindsDictionary : UnityEngine.MonoBehaviour
{
  #region Fields
  /// <summary>
  /// Category entries keyed by FindTypes. InitializeFindTypes registers nine categories, NONE among
  /// them, and GetSType returns null for any value outside that set.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindTypes, sFindType> findTypes;
  /// <summary>
  /// Master catalogue with one sFind per registered FindKinds value, each built from its category,
  /// a flag, two integers, an action, a sprite and three localized strings. Every key used in the
  /// six side tables below is also a key here, and the list queries GetFindKinds and
  /// GetResourcesForInstrument scan only this table.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFind> mapFinds;
  /// <summary>
  /// Eating data for the kinds that can be consumed. A kind missing here makes GetSFindEat return
  /// null. Raw foods, jams, PotionHealth and a few kinds typed otherwise, such as StoneOfHealing
  /// and TreeSeed, all share this table.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFindEat> mapFindsEat;
  /// <summary>
  /// Seed data for seven kinds only, so GetSFindSeed returns null for most kinds.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFindSeed> mapFindsSeeds;
  /// <summary>
  /// Combat data. Each kind that mapFinds types as WEAPON has a row here, so GetSFindWeapon
  /// resolves all of them today; a new WEAPON kind added to mapFinds without a row here would get
  /// null.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFindWeapon> mapFindsWeapons;
  /// <summary>
  /// Buff data keyed per kind rather than by category. It includes the FOOD-typed Blueberry and
  /// SeaBuckthorn but not the POTION-typed CowberryJam or PotionHealth, so the category of a kind
  /// does not predict whether a lookup here succeeds.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFindPotion> mapFindsPotions;
  /// <summary>
  /// Maps a kind to the action it enables. It is not limited to INSTRUMENT-typed kinds: weapons and
  /// even Fish appear here, while the INSTRUMENT-typed Boots, Loupe and SpyGlass do not.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFindInstrument> mapFindsInstruments;
  /// <summary>
  /// Modifier data for Boots and Loupe only.
  /// </summary>
  private System.Collections.Generic.IDictionary<FindKinds, sFindMod> mapFindsMods;
  #endregion

  #region Public
  /// <summary>
  /// Creates every table anew, so calling it a second time replaces the earlier dictionaries
  /// instead of adding duplicate keys. A key listed twice inside one initializer would make
  /// Dictionary.Add throw ArgumentException, which stops this method and leaves the tables after
  /// that point unbuilt. No initializer reads another table, so the order of these calls does not
  /// matter; only InitializeMapFinds touches FindsManager.Instance.
  /// </summary>
  public void Initialize()
  {
    this.InitializeFindTypes();
    this.InitializeMapFinds();
    this.InitializeMapEat();
    this.InitializeMapInstruments();
    this.InitializeMapPotions();
    this.InitializeMapSeeds();
    this.InitializeMapWeapons();
    this.InitializeMods();
  }

  /// <summary>
  /// Returns find kind with such type, or null if such find type does not exist
  /// </summary>
  public sFindType GetSType(FindTypes findType)
  {
    // Two hash lookups, ContainsKey and then the indexer; the check is what turns a missing key
    // into null instead of the KeyNotFoundException the indexer alone would throw. If Initialize
    // has not run, the field is null and this line throws NullReferenceException instead.
    if (this.findTypes.ContainsKey(findType))
    {
      return this.findTypes[findType];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find kind with such kind, or null if such find kind does not exist
  /// </summary>
  public sFind GetSFind(FindKinds kind)
  {
    // Every kind added in InitializeMapFinds is found here, including the placeholder kinds None
    // and Question, so a null result means the kind was never registered in that method.
    if (this.mapFinds.ContainsKey(kind))
    {
      return this.mapFinds[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find eat with such kind, or null if such find kind does not exist
  /// </summary>
  public sFindEat GetSFindEat(FindKinds kind)
  {
    // Only kinds listed in InitializeMapEat give a result. For example Fish returns its eat entry
    // while Quartz returns null, so callers must check the result before reading from it.
    if (this.mapFindsEat.ContainsKey(kind))
    {
      return this.mapFindsEat[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find instrument with such kind, or null if such find kind does not exist
  /// </summary>
  public sFindInstrument GetSFindInstrument(FindKinds kind)
  {
    // Gives a result only for kinds listed in InitializeMapInstruments. Boots and Loupe, although
    // typed INSTRUMENT in mapFinds, return null here; their data lives in mapFindsMods and is read
    // through GetSFindMod.
    if (this.mapFindsInstruments.ContainsKey(kind))
    {
      return this.mapFindsInstruments[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find potion with such kind, or null if such find kind does not exist
  /// </summary>
  public sFindPotion GetSFindPotion(FindKinds kind)
  {
    // The check follows the kind, not its category. Blueberry yields its potion entry even though
    // mapFinds types it as FOOD, while PotionHealth returns null because it is registered only in
    // mapFindsEat.
    if (this.mapFindsPotions.ContainsKey(kind))
    {
      return this.mapFindsPotions[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find seed with such kind, or null if such find kind does not exist
  /// </summary>
  public sFindSeed GetSFindSeed(FindKinds kind)
  {
    // Only Acorn, Cowberry, Flower, Root, SeaBuckthorn, Blueberry and IceBerry return an entry;
    // every other kind returns null.
    if (this.mapFindsSeeds.ContainsKey(kind))
    {
      return this.mapFindsSeeds[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find mod with such kind, or null if such find kind does not exist
  /// </summary>
  public sFindMod GetSFindMod(FindKinds kind)
  {
    // Null for every kind except Boots and Loupe.
    if (this.mapFindsMods.ContainsKey(kind))
    {
      return this.mapFindsMods[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns find weapon with such kind, or null if such find kind does not exist
  /// </summary>
  public sFindWeapon GetSFindWeapon(FindKinds kind)
  {
    // Null for kinds without a combat row, such as Acorn or Pickax.
    if (this.mapFindsWeapons.ContainsKey(kind))
    {
      return this.mapFindsWeapons[kind];
    }
    // else 
    return null;
  }

  /// <summary>
  /// Returns all find kinds with such find type
  /// </summary>
  public System.Collections.Generic.List<FindKinds> GetFindKinds(FindTypes findType)
  {
    // A new list is built on every call, so callers may change it without affecting the catalogue.
    System.Collections.Generic.List<FindKinds> findKinds = new System.Collections.Generic.List<FindKinds>();
    foreach (System.Collections.Generic.KeyValuePair<FindKinds, sFind> itemPair in this.mapFinds)
    {
      // && binds tighter than ||, so this reads type == findType || (findType == NONE && type !=
      // NONE). With ATTIRES the result is GoldenNecklace, GoldenNecklaceWithSapphire and Book,
      // because Book is typed ATTIRES despite its own group heading. With NONE the first clause
      // already matches the NONE-typed None and Question rows and the second clause matches every
      // other row, so the call returns every key in mapFinds. PEARL gives an empty list, since the
      // Pearl kind is typed RESOURCE and no row carries PEARL.
      if (itemPair.Value.type == findType || findType == FindTypes.NONE && itemPair.Value.type != FindTypes.NONE)
      {
        findKinds.Add(itemPair.Key);
      }
    }

    // The order follows Dictionary enumeration, which the framework does not define, so callers
    // should not depend on it. The list is empty, never null, when nothing matches.
    return findKinds;
  }

  /// <summary>
  /// Returns all find kinds with such find type and requLevel not higher than mentioned
  /// </summary>
  public System.Collections.Generic.List<FindKinds> GetFindKinds(FindTypes findType, int requLevel)
  {
    // New list per call, empty rather than null when nothing passes both filters.
    System.Collections.Generic.List<FindKinds> findKinds = new System.Collections.Generic.List<FindKinds>();
    foreach (System.Collections.Generic.KeyValuePair<FindKinds, sFind> itemPair in this.mapFinds)
    {
      // Unlike the overload above, NONE here only widens the type filter to every category; the
      // inner check then drops the NONE-typed rows themselves.
      if (itemPair.Value.type == findType || findType == FindTypes.NONE)
      {
        // The level bound is inclusive, so an entry whose minLevel is 24 is returned for requLevel
        // 24 but not for 23. Because type != NONE is tested for every findType, None and Question
        // never appear here, and GetFindKinds(FindTypes.NONE, level) returns every other kind
        // whose minLevel does not exceed level.
        if (itemPair.Value.minLevel <= requLevel && itemPair.Value.type != FindTypes.NONE)
        {
          findKinds.Add(itemPair.Key);
        }
      }
    }

    return findKinds;
  }

  /// <summary>
  /// Returns all resources for such instrument action
  /// </summary>
  /// <param name="action">instrument action</param>
  public System.Collections.Generic.List<FindKinds> GetResourcesForInstrument(ActionTypes action)
  {
    // New list per call.
    System.Collections.Generic.List<FindKinds> findKinds = new System.Collections.Generic.List<FindKinds>();
    foreach (System.Collections.Generic.KeyValuePair<FindKinds, sFind> itemPair in this.mapFinds)
    {
      // Compares the action stored on each sFind in mapFinds, not the tool table, so it lists the
      // catalogue kinds tagged with that action; GetInstrumentForAction answers the reverse
      // question from mapFindsInstruments. An action no row carries gives an empty list.
      if (itemPair.Value.action == action)
      {
        findKinds.Add(itemPair.Key);
      }
    }

    return findKinds;
  }
  #endregion

  #region Methods
  /// <summary>
  /// Each category gets an sFindType built from its localized name string. Only these nine values
  /// are registered, so any other FindTypes value makes GetSType return null.
  /// </summary>
  private void InitializeFindTypes()
  {
    this.findTypes = new System.Collections.Generic.Dictionary<FindTypes, sFindType>();
    this.findTypes.Add(FindTypes.ATTIRES, new sFindType(LocalStrings.FINDKIND_ATTIRES));
    this.findTypes.Add(FindTypes.FOOD, new sFindType(LocalStrings.FINDKIND_FOOD));
    this.findTypes.Add(FindTypes.INSTRUMENT, new sFindType(LocalStrings.FINDKIND_INSTRUMENT));
    this.findTypes.Add(FindTypes.MATERIALS, new sFindType(LocalStrings.FINDKIND_MATERIALS));
    // NONE is registered as a real category, so GetSType(FindTypes.NONE) returns an entry rather
    // than null.
    this.findTypes.Add(FindTypes.NONE, new sFindType(LocalStrings.FINDKIND_NONE));
    this.findTypes.Add(FindTypes.PEARL, new sFindType(LocalStrings.FINDKIND_PEARL));
    this.findTypes.Add(FindTypes.POTION, new sFindType(LocalStrings.FINDKIND_POTION));
    this.findTypes.Add(FindTypes.RESOURCE, new sFindType(LocalStrings.FINDKIND_RESOURCE));
    this.findTypes.Add(FindTypes.WEAPON, new sFindType(LocalStrings.FINDKIND_WEAPON));
  }

  /// <summary>
  /// Fills the master table group by group, with one Add per kind. Every row except None reads its
  /// sprite from FindsManager.Instance.assets, so a null Instance or assets makes Initialize throw
  /// partway through this method, after the category table is built but before any side table.
  /// Adding a kind means adding a row here first, since the side tables and the list queries all
  /// assume the kind exists in this table.
  /// </summary>
  private void InitializeMapFinds()
  {
    // A fresh dictionary; a FindKinds value listed twice below would make Add throw and stop
    // Initialize before the later tables are built.
    this.mapFinds = new System.Collections.Generic.Dictionary<FindKinds, sFind>();

    // foods
    this.mapFinds.Add(FindKinds.Acorn, new sFind(FindTypes.FOOD, false, 0, 2, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteAcorn,
                                                 LocalStrings.FIND_Acorn_n,
                                                 LocalStrings.FIND_Acorn_d,
                                                 LocalStrings.FIND_Acorn_s));
    this.mapFinds.Add(FindKinds.Water, new sFind(FindTypes.FOOD, false, 0, 0, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteWater,
                                                 LocalStrings.FIND_Water_n,
                                                 LocalStrings.FIND_Water_d,
                                                 LocalStrings.FIND_Water_s));
    this.mapFinds.Add(FindKinds.Blueberry, new sFind(FindTypes.FOOD, false, 0, 1, ActionTypes.Hand,
                                                     FindsManager.Instance.assets.spriteBlueberry,
                                                     LocalStrings.FIND_Blueberry_n,
                                                     LocalStrings.FIND_Blueberry_d,
                                                     LocalStrings.FIND_Blueberry_s));
    this.mapFinds.Add(FindKinds.Cowberry, new sFind(FindTypes.FOOD, false, 0, 1, ActionTypes.Hand,
                                                    FindsManager.Instance.assets.spriteCowberry,
                                                    LocalStrings.FIND_Cowberry_n,
                                                    LocalStrings.FIND_Cowberry_d,
                                                    LocalStrings.FIND_Cowberry_s));
    // Fish is the only food tagged with ActionTypes.Fish, the action FishingRod is mapped to in
    // mapFindsInstruments. Fish itself also has a tool row with ActionTypes.Tame and an eat row,
    // so one kind answers GetSFind, GetSFindEat and GetSFindInstrument.
    this.mapFinds.Add(FindKinds.Fish, new sFind(FindTypes.FOOD, false, 0, 3, ActionTypes.Fish,
                                                FindsManager.Instance.assets.spriteFish,
                                                LocalStrings.FIND_Fish_n,
                                                LocalStrings.FIND_Fish_d,
                                                LocalStrings.FIND_Fish_s));
    this.mapFinds.Add(FindKinds.SeaBuckthorn, new sFind(FindTypes.FOOD, false, 0, 1, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spriteSeaBuckthorn,
                                                        LocalStrings.FIND_SeaBuckthorn_n,
                                                        LocalStrings.FIND_SeaBuckthorn_d,
                                                        LocalStrings.FIND_SeaBuckthorn_s));
    this.mapFinds.Add(FindKinds.Spice, new sFind(FindTypes.FOOD, false, 0, 5, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteSpice,
                                                 LocalStrings.FIND_Spice_n,
                                                 LocalStrings.FIND_Spice_d,
                                                 LocalStrings.FIND_Spice_s));

    // foods for a bonus
    this.mapFinds.Add(FindKinds.Candy, new sFind(FindTypes.FOOD, false, 16, 2, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteCandy,
                                                 LocalStrings.FIND_Candy_n,
                                                 LocalStrings.FIND_Candy_d,
                                                 LocalStrings.FIND_Candy_s));
    // IceBerry also has rows in mapFindsEat and mapFindsSeeds, showing that one kind can carry
    // entries in several side tables at once.
    this.mapFinds.Add(FindKinds.IceBerry, new sFind(FindTypes.FOOD, false, 16, 2, ActionTypes.Hand,
                                                    FindsManager.Instance.assets.spriteIceBerry,
                                                    LocalStrings.FIND_IceBerry_n,
                                                    LocalStrings.FIND_IceBerry_d,
                                                    LocalStrings.FIND_IceBerry_s));

    // resources
    this.mapFinds.Add(FindKinds.Quartz, new sFind(FindTypes.RESOURCE, false, 0, 15, ActionTypes.Mine,
                                                FindsManager.Instance.assets.spriteQuartz,
                                                LocalStrings.FIND_Quartz_n,
                                                LocalStrings.FIND_Quartz_d,
                                                LocalStrings.FIND_Quartz_s));
    this.mapFinds.Add(FindKinds.GoldenOre, new sFind(FindTypes.RESOURCE, false, 0, 3, ActionTypes.Mine,
                                                     FindsManager.Instance.assets.spriteGoldenOre,
                                                     LocalStrings.FIND_GoldenOre_n,
                                                     LocalStrings.FIND_GoldenOre_d,
                                                     LocalStrings.FIND_GoldenOre_s));
    this.mapFinds.Add(FindKinds.Grass, new sFind(FindTypes.RESOURCE, false, 0, 1, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteGrass,
                                                 LocalStrings.FIND_Grass_n,
                                                 LocalStrings.FIND_Grass_d,
                                                 LocalStrings.FIND_Grass_s));
    this.mapFinds.Add(FindKinds.IronOre, new sFind(FindTypes.RESOURCE, false, 0, 2, ActionTypes.Mine,
                                                   FindsManager.Instance.assets.spriteIronOre,
                                                   LocalStrings.FIND_IronOre_n,
                                                   LocalStrings.FIND_IronOre_d,
                                                   LocalStrings.FIND_IronOre_s));
    this.mapFinds.Add(FindKinds.Flower, new sFind(FindTypes.RESOURCE, false, 0, 5, ActionTypes.Hand,
                                                  FindsManager.Instance.assets.spriteFlower,
                                                  LocalStrings.FIND_Flower_n,
                                                  LocalStrings.FIND_Flower_d,
                                                  LocalStrings.FIND_Flower_s));
    // Root and Wood carry ActionTypes.Hack, the action StoneAxe is mapped to in
    // mapFindsInstruments; the ores, Quartz, Sapphire, Ice and FireIce carry Mine, which Pickax is
    // mapped to.
    this.mapFinds.Add(FindKinds.Root, new sFind(FindTypes.RESOURCE, false, 0, 5, ActionTypes.Hack,
                                      FindsManager.Instance.assets.spriteRoot,
                                      LocalStrings.FIND_Root_n,
                                      LocalStrings.FIND_Root_d,
                                      LocalStrings.FIND_Root_s));
    this.mapFinds.Add(FindKinds.Sapphire, new sFind(FindTypes.RESOURCE, false, 0, 5, ActionTypes.Mine,
                                                    FindsManager.Instance.assets.spriteSapphire,
                                                    LocalStrings.FIND_Sapphire_n,
                                                    LocalStrings.FIND_Sapphire_d,
                                                    LocalStrings.FIND_Sapphire_s));
    this.mapFinds.Add(FindKinds.Stone, new sFind(FindTypes.RESOURCE, false, 0, 1, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteStone,
                                                 LocalStrings.FIND_Stone_n,
                                                 LocalStrings.FIND_Stone_d,
                                                 LocalStrings.FIND_Stone_s));
    this.mapFinds.Add(FindKinds.Wood, new sFind(FindTypes.RESOURCE, false, 0, 2, ActionTypes.Hack,
                                                FindsManager.Instance.assets.spriteWood,
                                                LocalStrings.FIND_Wood_n,
                                                LocalStrings.FIND_Wood_d,
                                                LocalStrings.FIND_Wood_s));
    this.mapFinds.Add(FindKinds.Sand, new sFind(FindTypes.RESOURCE, false, 0, 4, ActionTypes.Hand,
                                                FindsManager.Instance.assets.spriteSand,
                                                LocalStrings.FIND_Sand_n,
                                                LocalStrings.FIND_Sand_d,
                                                LocalStrings.FIND_Sand_s));

    // resources for a bonus
    this.mapFinds.Add(FindKinds.Pearl, new sFind(FindTypes.RESOURCE, true, 0, 1000, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spritePearl,
                                                LocalStrings.FIND_Pearl_n,
                                                LocalStrings.FIND_Pearl_d,
                                                LocalStrings.FIND_Pearl_s));
    // The boolean argument is true only for some rows in the bonus groups, such as Pearl and
    // SunStone here; other bonus rows such as Ice, Candy, TorchCrystal and QuartzBomb pass false,
    // so the group headings and this flag do not line up one to one.
    this.mapFinds.Add(FindKinds.SunStone, new sFind(FindTypes.RESOURCE, true, 30, 1000, ActionTypes.Hand,
                                                    FindsManager.Instance.assets.spriteSunStone,
                                                    LocalStrings.FIND_SunStone_n,
                                                    LocalStrings.FIND_SunStone_d,
                                                    LocalStrings.FIND_SunStone_s));
    this.mapFinds.Add(FindKinds.Ice, new sFind(FindTypes.RESOURCE, false, 16, 1, ActionTypes.Mine,
                                               FindsManager.Instance.assets.spriteIce,
                                               LocalStrings.FIND_Ice_n,
                                               LocalStrings.FIND_Ice_d,
                                               LocalStrings.FIND_Ice_s));
    this.mapFinds.Add(FindKinds.FireIce, new sFind(FindTypes.RESOURCE, true, 16, 1, ActionTypes.Mine,
                                                   FindsManager.Instance.assets.spriteFireIce,
                                                   LocalStrings.FIND_FireIce_n,
                                                   LocalStrings.FIND_FireIce_d,
                                                   LocalStrings.FIND_FireIce_s));
    // TreeSeed is typed RESOURCE, yet InitializeMapEat gives it a row in the use-immediately
    // group, so GetSFindEat(TreeSeed) returns an entry.
    this.mapFinds.Add(FindKinds.TreeSeed, new sFind(FindTypes.RESOURCE, true, 28, 20, ActionTypes.Hand,
                                                   FindsManager.Instance.assets.spriteTreeSeed,
                                                   LocalStrings.FIND_TreeSeed_n,
                                                   LocalStrings.FIND_TreeSeed_d,
                                                   LocalStrings.FIND_TreeSeed_s));
    
    // instruments
    this.mapFinds.Add(FindKinds.Pickax, new sFind(FindTypes.INSTRUMENT, false, 0, 4, ActionTypes.Hand,
                                                  FindsManager.Instance.assets.spritePick,
                                                  LocalStrings.FIND_Pickax_n,
                                                  LocalStrings.FIND_Pickax_d,
                                                  LocalStrings.FIND_Pickax_s));
    this.mapFinds.Add(FindKinds.StoneAxe, new sFind(FindTypes.INSTRUMENT, false, 0, 3, ActionTypes.Hand,
                                                    FindsManager.Instance.assets.spriteStoneAxe,
                                                    LocalStrings.FIND_StoneAxe_n,
                                                    LocalStrings.FIND_StoneAxe_d,
                                                    LocalStrings.FIND_StoneAxe_s));
    this.mapFinds.Add(FindKinds.FishingRod, new sFind(FindTypes.INSTRUMENT, false, 0, 4, ActionTypes.Hand,
                                                      FindsManager.Instance.assets.spriteFishingRod,
                                                      LocalStrings.FIND_FishingRod_n,
                                                      LocalStrings.FIND_FishingRod_d,
                                                      LocalStrings.FIND_FishingRod_s));
    this.mapFinds.Add(FindKinds.Torch, new sFind(FindTypes.INSTRUMENT, false, 0, 4, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteTorch,
                                                 LocalStrings.FIND_Torch_n,
                                                 LocalStrings.FIND_Torch_d,
                                                 LocalStrings.FIND_Torch_s));
    this.mapFinds.Add(FindKinds.Loupe, new sFind(FindTypes.INSTRUMENT, false, 0, 4, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteLoupe,
                                                 LocalStrings.FIND_Loupe_n,
                                                 LocalStrings.FIND_Loupe_d,
                                                 LocalStrings.FIND_Loupe_s));
    this.mapFinds.Add(FindKinds.Boots, new sFind(FindTypes.INSTRUMENT, false, 0, 9, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteBoots,
                                                 LocalStrings.FIND_Boots_n,
                                                 LocalStrings.FIND_Boots_d,
                                                 LocalStrings.FIND_Boots_s));
    this.mapFinds.Add(FindKinds.SpyGlass, new sFind(FindTypes.INSTRUMENT, false, 0, 4, ActionTypes.Hand,
                                                    FindsManager.Instance.assets.spriteSpyGlass,
                                                    LocalStrings.FIND_SpyGlass_n,
                                                    LocalStrings.FIND_SpyGlass_d,
                                                    LocalStrings.FIND_SpyGlass_s));
    // StoneOfHealing is typed INSTRUMENT but also has an eat row in the use-immediately group and
    // a tool row with ActionTypes.Hill, the only row carrying that action.
    this.mapFinds.Add(FindKinds.StoneOfHealing, new sFind(FindTypes.INSTRUMENT, false, 0, 8, ActionTypes.Hand,
                                                          FindsManager.Instance.assets.spriteStoneOfHealth,
                                                          LocalStrings.FIND_StoneOfHealth_n,
                                                          LocalStrings.FIND_StoneOfHealth_d,
                                                          LocalStrings.FIND_StoneOfHealth_s));

    // speacials instruments for a bonus
    this.mapFinds.Add(FindKinds.Scroll, new sFind(FindTypes.INSTRUMENT, true, 27, 8, ActionTypes.Hand,
                                                  FindsManager.Instance.assets.spriteScroll,
                                                  LocalStrings.FIND_Scroll_n,
                                                  LocalStrings.FIND_Scroll_d,
                                                  LocalStrings.FIND_Scroll_s));
    // TorchCrystal shares ActionTypes.Torch with Torch in mapFindsInstruments, so
    // GetInstrumentForAction(ActionTypes.Torch) may return either of them.
    this.mapFinds.Add(FindKinds.TorchCrystal, new sFind(FindTypes.INSTRUMENT, false, 0, 5, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spriteTorchCrystal,
                                                        LocalStrings.FIND_TorchCrystal_n,
                                                        LocalStrings.FIND_TorchCrystal_d,
                                                        LocalStrings.FIND_TorchCrystal_s));

    // materials
    this.mapFinds.Add(FindKinds.Rope, new sFind(FindTypes.MATERIALS, false, 0, 3, ActionTypes.Hand,
                                                FindsManager.Instance.assets.spriteRope,
                                                LocalStrings.FIND_Rope_n,
                                                LocalStrings.FIND_Rope_d,
                                                LocalStrings.FIND_Rope_s));
    this.mapFinds.Add(FindKinds.Glass, new sFind(FindTypes.MATERIALS, false, 0, 4, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteGlass,
                                                 LocalStrings.FIND_Glass_n,
                                                 LocalStrings.FIND_Glass_d,
                                                 LocalStrings.FIND_Glass_s));
    this.mapFinds.Add(FindKinds.GoldBar, new sFind(FindTypes.MATERIALS, false, 0, 5, ActionTypes.Hand,
                                                   FindsManager.Instance.assets.spriteGoldBar,
                                                   LocalStrings.FIND_GoldBar_n,
                                                   LocalStrings.FIND_GoldBar_d,
                                                   LocalStrings.FIND_GoldBar_s));
    this.mapFinds.Add(FindKinds.IronBar, new sFind(FindTypes.MATERIALS, false, 0, 3, ActionTypes.Hand,
                                                   FindsManager.Instance.assets.spriteSteelBar,
                                                   LocalStrings.FIND_IronBar_n,
                                                   LocalStrings.FIND_IronBar_d,
                                                   LocalStrings.FIND_IronBar_s));
    this.mapFinds.Add(FindKinds.Board, new sFind(FindTypes.MATERIALS, false, 0, 3, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteBoard,
                                                 LocalStrings.FIND_Board_n,
                                                 LocalStrings.FIND_Board_d,
                                                 LocalStrings.FIND_Board_s));
    this.mapFinds.Add(FindKinds.GoldenCoin, new sFind(FindTypes.MATERIALS, false, 0, 9, ActionTypes.Hand,
                                                      FindsManager.Instance.assets.spriteGoldenCoin,
                                                      LocalStrings.FIND_GoldenCoin_n,
                                                      LocalStrings.FIND_GoldenCoin_d,
                                                      LocalStrings.FIND_GoldenCoin_s));
    // Garbage is the only row whose action argument is ActionTypes.None; every other row names an
    // actual action such as Hand, Mine, Hack or Fish.
    this.mapFinds.Add(FindKinds.Garbage, new sFind(FindTypes.MATERIALS, false, 0, 1, ActionTypes.None,
                                                   FindsManager.Instance.assets.spriteGarbage,
                                                   LocalStrings.FIND_Garbage_n,
                                                   LocalStrings.FIND_Garbage_d,
                                                   LocalStrings.FIND_Garbage_s));

    // materials for a bonus
    this.mapFinds.Add(FindKinds.InkOfEternity, new sFind(FindTypes.MATERIALS, true, 16, 6, ActionTypes.Hand,
                                                         FindsManager.Instance.assets.spriteInkOfEternity,
                                                         LocalStrings.FIND_InkOfEternity_n,
                                                         LocalStrings.FIND_InkOfEternity_d,
                                                         LocalStrings.FIND_InkOfEternity_s));
    this.mapFinds.Add(FindKinds.SpiderBlood, new sFind(FindTypes.MATERIALS, true, 16, 1, ActionTypes.Hand,
                                                       FindsManager.Instance.assets.spriteSpiderBlood,
                                                       LocalStrings.FIND_SpiderBlood_n,
                                                       LocalStrings.FIND_SpiderBlood_d,
                                                       LocalStrings.FIND_SpiderBlood_s));

    // ingameconsumables
    this.mapFinds.Add(FindKinds.SeaBuckthornJam, new sFind(FindTypes.POTION, false, 0, 3, ActionTypes.Hand,
                                                           FindsManager.Instance.assets.spriteSeaBuckthornJam,
                                                           LocalStrings.FIND_SeaBuckthornJam_n,
                                                           LocalStrings.FIND_SeaBuckthornJam_d,
                                                           LocalStrings.FIND_SeaBuckthornJam_s));
    this.mapFinds.Add(FindKinds.BlueberryJam, new sFind(FindTypes.POTION, false, 0, 3, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spriteBlueberryJam,
                                                        LocalStrings.FIND_BlueberryJam_n,
                                                        LocalStrings.FIND_BlueberryJam_d,
                                                        LocalStrings.FIND_BlueberryJam_s));
    this.mapFinds.Add(FindKinds.CowberryJam, new sFind(FindTypes.POTION, false, 0, 3, ActionTypes.Hand,
                                                       FindsManager.Instance.assets.spriteCowberryJam,
                                                       LocalStrings.FIND_CowberryJam_n,
                                                       LocalStrings.FIND_CowberryJam_d,
                                                       LocalStrings.FIND_CowberryJam_s));
    this.mapFinds.Add(FindKinds.PotionAttack, new sFind(FindTypes.POTION, false, 0, 6, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spritePotionAttack,
                                                        LocalStrings.FIND_PotionAttack_n,
                                                        LocalStrings.FIND_PotionAttack_d,
                                                        LocalStrings.FIND_PotionAttack_s));
    this.mapFinds.Add(FindKinds.PotionDefend, new sFind(FindTypes.POTION, false, 0, 6, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spritePotionDefend,
                                                        LocalStrings.FIND_PotionDefend_n,
                                                        LocalStrings.FIND_PotionDefend_d,
                                                        LocalStrings.FIND_PotionDefend_s));
    this.mapFinds.Add(FindKinds.PotionHealth, new sFind(FindTypes.POTION, false, 0, 6, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spritePotionHealth,
                                                        LocalStrings.FIND_PotionHealth_n,
                                                        LocalStrings.FIND_PotionHealth_d,
                                                        LocalStrings.FIND_PotionHealth_s));

    // weapon kinds
    this.mapFinds.Add(FindKinds.Cudgel, new sFind(FindTypes.WEAPON, false, 0, 2, ActionTypes.Hand,
                                                  FindsManager.Instance.assets.spriteCudgel,
                                                  LocalStrings.FIND_Cudgel_n,
                                                  LocalStrings.FIND_Cudgel_d,
                                                  LocalStrings.FIND_Cudgel_s));
    this.mapFinds.Add(FindKinds.Sling, new sFind(FindTypes.WEAPON, false, 0, 2, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteSling,
                                                 LocalStrings.FIND_Sling_n,
                                                 LocalStrings.FIND_Sling_d,
                                                 LocalStrings.FIND_Sling_s));
    this.mapFinds.Add(FindKinds.ShieldWooden, new sFind(FindTypes.WEAPON, false, 0, 5, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spriteShieldWooden,
                                                        LocalStrings.FIND_ShieldWooden_n,
                                                        LocalStrings.FIND_ShieldWooden_d,
                                                        LocalStrings.FIND_ShieldWooden_s));
    this.mapFinds.Add(FindKinds.ShieldSteel, new sFind(FindTypes.WEAPON, false, 0, 8, ActionTypes.Hand,
                                                       FindsManager.Instance.assets.spriteShieldSteel,
                                                       LocalStrings.FIND_ShieldSteel_n,
                                                       LocalStrings.FIND_ShieldSteel_d,
                                                       LocalStrings.FIND_ShieldSteel_s));
    this.mapFinds.Add(FindKinds.SwordSteel, new sFind(FindTypes.WEAPON, false, 0, 8, ActionTypes.Hand,
                                                      FindsManager.Instance.assets.spriteSwordSteel,
                                                      LocalStrings.FIND_SwordSteel_n,
                                                      LocalStrings.FIND_SwordSteel_d,
                                                      LocalStrings.FIND_SwordSteel_s));
    this.mapFinds.Add(FindKinds.Bow, new sFind(FindTypes.WEAPON, false, 0, 5, ActionTypes.Hand,
                                               FindsManager.Instance.assets.spriteBow,
                                               LocalStrings.FIND_Bow_n,
                                               LocalStrings.FIND_Bow_d,
                                               LocalStrings.FIND_Bow_s));
    // BowSaphire is the only sapphire item with a nonzero third argument; ShieldSapphire and
    // SwordSaphire pass 0 there. All three have combat rows in mapFindsWeapons.
    this.mapFinds.Add(FindKinds.BowSaphire, new sFind(FindTypes.WEAPON, false, 10, 6, ActionTypes.Hand,
                                                      FindsManager.Instance.assets.spriteBowSapphire,
                                                      LocalStrings.FIND_BowSaphire_n,
                                                      LocalStrings.FIND_BowSaphire_d,
                                                      LocalStrings.FIND_BowSaphire_s));
    this.mapFinds.Add(FindKinds.ShieldSapphire, new sFind(FindTypes.WEAPON, false, 0, 6, ActionTypes.Hand,
                                                          FindsManager.Instance.assets.spriteShieldSapphire,
                                                          LocalStrings.FIND_ShieldSapphire_n,
                                                          LocalStrings.FIND_ShieldSapphire_d,
                                                          LocalStrings.FIND_ShieldSapphire_s));
    this.mapFinds.Add(FindKinds.SwordSaphire, new sFind(FindTypes.WEAPON, false, 0, 6, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spriteSwordSapphire,
                                                        LocalStrings.FIND_SwordSaphire_n,
                                                        LocalStrings.FIND_SwordSaphire_d,
                                                        LocalStrings.FIND_SwordSaphire_s));

    // weapon kinds for a bonus
    this.mapFinds.Add(FindKinds.WinterSpiderCoat, new sFind(FindTypes.WEAPON, true, 16, 12, ActionTypes.Hand,
                                                      FindsManager.Instance.assets.spriteWinterSpiderCoat,
                                                      LocalStrings.FIND_WinterSpiderCoat_n,
                                                      LocalStrings.FIND_WinterSpiderCoat_d,
                                                      LocalStrings.FIND_WinterSpiderCoat_s));
    this.mapFinds.Add(FindKinds.QuartzBomb, new sFind(FindTypes.WEAPON, false, 21, 6, ActionTypes.Hand,
                                                      FindsManager.Instance.assets.spriteQuartzBomb,
                                                      LocalStrings.FIND_QuartzBomb_n,
                                                      LocalStrings.FIND_QuartzBomb_d,
                                                      LocalStrings.FIND_QuartzBomb_s));
    this.mapFinds.Add(FindKinds.Crossbow, new sFind(FindTypes.WEAPON, false, 28, 9, ActionTypes.Hand,
                                                    FindsManager.Instance.assets.spriteCrossbow,
                                                    LocalStrings.FIND_Crossbow_n,
                                                    LocalStrings.FIND_Crossbow_d,
                                                    LocalStrings.FIND_Crossbow_s));
    this.mapFinds.Add(FindKinds.MagicWand, new sFind(FindTypes.WEAPON, false, 24, 8, ActionTypes.Hand,
                                                     FindsManager.Instance.assets.spriteMagicWand,
                                                     LocalStrings.FIND_MagicWand_n,
                                                     LocalStrings.FIND_MagicWand_d,
                                                     LocalStrings.FIND_MagicWand_s));
    // SunMagigWand and MagicWand both map to ActionTypes.Fireball in mapFindsInstruments, and the
    // identifier is spelled SunMagigWand in every table, so lookups must use that exact FindKinds
    // value.
    this.mapFinds.Add(FindKinds.SunMagigWand, new sFind(FindTypes.WEAPON, true, 30, 9, ActionTypes.Hand,
                                                        FindsManager.Instance.assets.spriteSunMagigWand,
                                                        LocalStrings.FIND_SunMagigWand_n,
                                                        LocalStrings.FIND_SunMagigWand_d,
                                                        LocalStrings.FIND_SunMagigWand_s));
    this.mapFinds.Add(FindKinds.QuartzAxe, new sFind(FindTypes.WEAPON, true, 29, 30, ActionTypes.Hand,
                                                     FindsManager.Instance.assets.spriteQuartzAxe,
                                                     LocalStrings.FIND_QuartzAxe_n,
                                                     LocalStrings.FIND_QuartzAxe_d,
                                                     LocalStrings.FIND_QuartzAxe_s));
    this.mapFinds.Add(FindKinds.Trap, new sFind(FindTypes.WEAPON, false, 24, 2, ActionTypes.Hand,
                                                FindsManager.Instance.assets.spriteTrap,
                                                LocalStrings.FIND_Trap_n,
                                                LocalStrings.FIND_Trap_d,
                                                LocalStrings.FIND_Trap_s));
    this.mapFinds.Add(FindKinds.Armor, new sFind(FindTypes.WEAPON, false, 29, 5, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteArmor,
                                                 LocalStrings.FIND_Armor_n,
                                                 LocalStrings.FIND_Armor_d,
                                                 LocalStrings.FIND_Armor_s));
    this.mapFinds.Add(FindKinds.Mace, new sFind(FindTypes.WEAPON, false, 27, 6, ActionTypes.Hand,
                                                 FindsManager.Instance.assets.spriteMace,
                                                 LocalStrings.FIND_Mace_n,
                                                 LocalStrings.FIND_Mace_d,
                                                 LocalStrings.FIND_Mace_s));
    this.mapFinds.Add(FindKinds.PrincessArmor, new sFind(FindTypes.WEAPON, false, 24, 6, ActionTypes.Hand,
                                                         FindsManager.Instance.assets.spritePrincessArmor,
                                                         LocalStrings.FIND_ArmorPrincess_n,
                                                         LocalStrings.FIND_ArmorPrincess_d,
                                                         LocalStrings.FIND_ArmorPrincess_s));

    // attires
    this.mapFinds.Add(FindKinds.GoldenNecklace, new sFind(FindTypes.ATTIRES, false, 9, 3, ActionTypes.Hand,
                                                          FindsManager.Instance.assets.spriteGoldenNecklace,
                                                          LocalStrings.FIND_GoldenNecklace_n,
                                                          LocalStrings.FIND_GoldenNecklace_d,
                                                          LocalStrings.FIND_GoldenNecklace_s));
    this.mapFinds.Add(FindKinds.GoldenNecklaceWithSapphire, new sFind(FindTypes.ATTIRES, false, 10, 4, ActionTypes.Hand,
                                                                      FindsManager.Instance.assets.spriteGoldenNecklaceWithSapphire,
                                                                      LocalStrings.FIND_GoldenNecklaceWithSapphire_n,
                                                                      LocalStrings.FIND_GoldenNecklaceWithSapphire_d,
                                                                      LocalStrings.FIND_GoldenNecklaceWithSapphire_s));

    // nullable
    this.mapFinds.Add(FindKinds.None, new sFind(FindTypes.NONE, false, 0, 0, ActionTypes.Hand, null,
                                                LocalStrings.FIND_None_n,
                                                LocalStrings.FIND_None_d,
                                                LocalStrings.FIND_None_s));
    // Question reuses the FIND_None strings and the NONE category, so the level-filtered
    // GetFindKinds overload hides it just like None. Unlike the None row above, which passes a
    // null sprite, Question has its own sprite, so code drawing GetSFind(None) must cope with a
    // null sprite while Question draws normally.
    this.mapFinds.Add(FindKinds.Question, new sFind(FindTypes.NONE, false, 60, 0, ActionTypes.Hand,
                                                FindsManager.Instance.assets.spriteQuestion,
                                                LocalStrings.FIND_None_n,
                                                LocalStrings.FIND_None_d,
                                                LocalStrings.FIND_None_s));

    // piece of art
    this.mapFinds.Add(FindKinds.Book, new sFind(FindTypes.ATTIRES, true, 14, 3, ActionTypes.Hand,
                                                FindsManager.Instance.assets.spriteBook,
                                                LocalStrings.FIND_Book_n,
                                                LocalStrings.FIND_Book_d,
                                                LocalStrings.FIND_Book_s));
  }

  /// <summary>
  /// Every key here is also registered in mapFinds. The third argument is true only for the last
  /// four rows: PotionHealth, which has no potion row, Candy, which is typed FOOD, StoneOfHealing,
  /// typed INSTRUMENT, and TreeSeed, typed RESOURCE. Kinds such as Spice or GoldenNecklace have no
  /// row, so GetSFindEat returns null for them.
  /// </summary>
  private void InitializeMapEat()
  {
    this.mapFindsEat = new System.Collections.Generic.Dictionary<FindKinds, sFindEat>();
    this.mapFindsEat.Add(FindKinds.Acorn, new sFindEat(0, 1, false));
    this.mapFindsEat.Add(FindKinds.Water, new sFindEat(0, 1, false));
    this.mapFindsEat.Add(FindKinds.Blueberry, new sFindEat(0, 1, false));
    // BlueberryJam and SeaBuckthornJam pass zero for both integers here, while their buff values
    // sit in mapFindsPotions; CowberryJam, which has no potion row, instead passes 2 and 1.
    this.mapFindsEat.Add(FindKinds.BlueberryJam, new sFindEat(0, 0, false));
    this.mapFindsEat.Add(FindKinds.Cowberry, new sFindEat(1, 1, false));
    this.mapFindsEat.Add(FindKinds.CowberryJam, new sFindEat(2, 1, false));
    this.mapFindsEat.Add(FindKinds.Fish, new sFindEat(0, 1, false));
    this.mapFindsEat.Add(FindKinds.SeaBuckthorn, new sFindEat(0, 1, false));
    this.mapFindsEat.Add(FindKinds.SeaBuckthornJam, new sFindEat(0, 0, false));

    // for a bonus
    this.mapFindsEat.Add(FindKinds.IceBerry, new sFindEat(1, 0, false));

    // use immediately
    this.mapFindsEat.Add(FindKinds.PotionHealth, new sFindEat(8, 5, true));
    // Candy, StoneOfHealing and TreeSeed set only the first integer, while PotionHealth in the row
    // above sets both, 8 and 5.
    this.mapFindsEat.Add(FindKinds.Candy, new sFindEat(3, 0, true));
    this.mapFindsEat.Add(FindKinds.StoneOfHealing, new sFindEat(2, 0, true));
    this.mapFindsEat.Add(FindKinds.TreeSeed, new sFindEat(2, 0, true));
  }

  /// <summary>
  /// Seven kinds, all typed FOOD or RESOURCE in mapFinds, get one integer each. The values repeat
  /// across kinds: Acorn alone passes 3, the four berry kinds and SeaBuckthorn pass 5, and Flower
  /// and Root both pass 7.
  /// </summary>
  private void InitializeMapSeeds()
  {
    this.mapFindsSeeds = new System.Collections.Generic.Dictionary<FindKinds, sFindSeed>();
    this.mapFindsSeeds.Add(FindKinds.Acorn, new sFindSeed(3));
    this.mapFindsSeeds.Add(FindKinds.Cowberry, new sFindSeed(5));
    this.mapFindsSeeds.Add(FindKinds.Flower, new sFindSeed(7));
    this.mapFindsSeeds.Add(FindKinds.Root, new sFindSeed(7));
    this.mapFindsSeeds.Add(FindKinds.SeaBuckthorn, new sFindSeed(5));
    this.mapFindsSeeds.Add(FindKinds.Blueberry, new sFindSeed(5));
    this.mapFindsSeeds.Add(FindKinds.IceBerry, new sFindSeed(5));
  }

  /// <summary>
  /// Each row sets just one of the two integers, Boots the first with 1 and Loupe the second with
  /// 5; any other kind gets null from GetSFindMod.
  /// </summary>
  private void InitializeMods()
  {
    this.mapFindsMods = new System.Collections.Generic.Dictionary<FindKinds, sFindMod>();
    this.mapFindsMods.Add(FindKinds.Boots, new sFindMod(1, 0));
    this.mapFindsMods.Add(FindKinds.Loupe, new sFindMod(0, 5));
  }

  /// <summary>
  /// Every row passes 0f as the second argument. Several kinds share one action: Bow, BowSaphire,
  /// Crossbow and Sling map to Bow, five kinds map to Attack, three to HeavyArmor and two each to
  /// Torch and Fireball. That matters for GetInstrumentForAction, which stops at the first match it
  /// meets.
  /// </summary>
  private void InitializeMapInstruments()
  {
    this.mapFindsInstruments = new System.Collections.Generic.Dictionary<FindKinds, sFindInstrument>();
    this.mapFindsInstruments.Add(FindKinds.StoneAxe, new sFindInstrument(ActionTypes.Hack, 0f));
    this.mapFindsInstruments.Add(FindKinds.Pickax, new sFindInstrument(ActionTypes.Mine, 0f));
    this.mapFindsInstruments.Add(FindKinds.FishingRod, new sFindInstrument(ActionTypes.Fish, 0f));
    this.mapFindsInstruments.Add(FindKinds.Torch, new sFindInstrument(ActionTypes.Torch, 0f));
    this.mapFindsInstruments.Add(FindKinds.TorchCrystal, new sFindInstrument(ActionTypes.Torch, 0f));
    this.mapFindsInstruments.Add(FindKinds.Bow, new sFindInstrument(ActionTypes.Bow, 0f));
    this.mapFindsInstruments.Add(FindKinds.BowSaphire, new sFindInstrument(ActionTypes.Bow, 0f));
    this.mapFindsInstruments.Add(FindKinds.Crossbow, new sFindInstrument(ActionTypes.Bow, 0f));
    this.mapFindsInstruments.Add(FindKinds.Sling, new sFindInstrument(ActionTypes.Bow, 0f));
    // Fish is a food in mapFinds but here is the only kind mapped to ActionTypes.Tame, so
    // GetInstrumentForAction(ActionTypes.Tame) always returns Fish.
    this.mapFindsInstruments.Add(FindKinds.Fish, new sFindInstrument(ActionTypes.Tame, 0f));
    this.mapFindsInstruments.Add(FindKinds.QuartzBomb, new sFindInstrument(ActionTypes.Bomb, 0f));
    this.mapFindsInstruments.Add(FindKinds.Cudgel, new sFindInstrument(ActionTypes.Attack, 0f));
    this.mapFindsInstruments.Add(FindKinds.SwordSteel, new sFindInstrument(ActionTypes.Attack, 0f));
    this.mapFindsInstruments.Add(FindKinds.SwordSaphire, new sFindInstrument(ActionTypes.Attack, 0f));
    this.mapFindsInstruments.Add(FindKinds.StoneOfHealing, new sFindInstrument(ActionTypes.Hill, 0f));
    this.mapFindsInstruments.Add(FindKinds.ShieldSteel, new sFindInstrument(ActionTypes.HeavyArmor, 0f));
    this.mapFindsInstruments.Add(FindKinds.ShieldSapphire, new sFindInstrument(ActionTypes.HeavyArmor, 0f));
    this.mapFindsInstruments.Add(FindKinds.Armor, new sFindInstrument(ActionTypes.HeavyArmor, 0f));
    this.mapFindsInstruments.Add(FindKinds.PrincessArmor, new sFindInstrument(ActionTypes.PrincessArmor, 0f));
    this.mapFindsInstruments.Add(FindKinds.SunMagigWand, new sFindInstrument(ActionTypes.Fireball, 0f));
    this.mapFindsInstruments.Add(FindKinds.QuartzAxe, new sFindInstrument(ActionTypes.Attack, 0f));
    this.mapFindsInstruments.Add(FindKinds.Trap, new sFindInstrument(ActionTypes.Trap, 0f));
    this.mapFindsInstruments.Add(FindKinds.Scroll, new sFindInstrument(ActionTypes.Terramorph, 0f));
    this.mapFindsInstruments.Add(FindKinds.MagicWand, new sFindInstrument(ActionTypes.Fireball, 0f));
    this.mapFindsInstruments.Add(FindKinds.Mace, new sFindInstrument(ActionTypes.Attack, 0f));
  }

  /// <summary>
  /// Gets appropriate tool
  /// </summary>
  public FindKinds GetInstrumentForAction(ActionTypes action)
  {
    // Linear scan over the tool table that returns the first kind whose action matches. Dictionary
    // enumeration order is not defined by the framework, so for a shared action such as Bow
    // callers should not assume which of its four kinds comes back. An action no row carries, such
    // as ActionTypes.Hand, falls through to FindKinds.None, which is itself a key in mapFinds, so
    // GetSFind on the result returns the placeholder entry rather than null.
    foreach (System.Collections.Generic.KeyValuePair<FindKinds, sFindInstrument> itemPair in this.mapFindsInstruments)
    {
      if (itemPair.Value.action == action)
      {
        return itemPair.Key;
      }
    }

    // not found
    return FindKinds.None;
  }

  /// <summary>
  /// Each row passes three integers, an EnemyKinds value and a TrollTypes value, and no row sets
  /// more than one of the three integers. Only QuartzBomb and Trap use the third integer. Before
  /// the blank line only ShieldSapphire and SwordSaphire name an enemy, Scorpion; after it most
  /// rows name SnowSpider, with Winterella on QuartzAxe alone.
  /// </summary>
  private void InitializeMapWeapons()
  {
    this.mapFindsWeapons = new System.Collections.Generic.Dictionary<FindKinds, sFindWeapon>();
    this.mapFindsWeapons.Add(FindKinds.Bow, new sFindWeapon(0, 2, 0, EnemyKinds.None, TrollTypes.SCOUT));                     // 2 damage
    this.mapFindsWeapons.Add(FindKinds.Sling, new sFindWeapon(0, 1, 0, EnemyKinds.None, TrollTypes.SCOUT));                    // 1 damage
    this.mapFindsWeapons.Add(FindKinds.BowSaphire, new sFindWeapon(0, 3, 0, EnemyKinds.None, TrollTypes.SCOUT));               // 3 damage
    this.mapFindsWeapons.Add(FindKinds.Cudgel, new sFindWeapon(0, 1, 0, EnemyKinds.None, TrollTypes.WARRIOR));                 // 1 damage
    this.mapFindsWeapons.Add(FindKinds.ShieldSapphire, new sFindWeapon(3, 0, 0, EnemyKinds.Scorpion, TrollTypes.WARRIOR));     // 3 defence
    this.mapFindsWeapons.Add(FindKinds.ShieldSteel, new sFindWeapon(2, 0, 0, EnemyKinds.None, TrollTypes.WARRIOR));            // 2 defence
    this.mapFindsWeapons.Add(FindKinds.SwordSteel, new sFindWeapon(0, 2, 0, EnemyKinds.None, TrollTypes.WARRIOR));             // 2 damage
    this.mapFindsWeapons.Add(FindKinds.SwordSaphire, new sFindWeapon(0, 3, 0, EnemyKinds.Scorpion, TrollTypes.WARRIOR));       // 3 damage
    // ShieldWooden and WinterSpiderCoat are the only rows passing TrollTypes.NONE; every other row
    // names SCOUT, WARRIOR, PRINCESS or FINDER.
    this.mapFindsWeapons.Add(FindKinds.ShieldWooden, new sFindWeapon(1, 0, 0, EnemyKinds.None, TrollTypes.NONE));              // 1 defence

    this.mapFindsWeapons.Add(FindKinds.PrincessArmor, new sFindWeapon(3, 0, 0, EnemyKinds.None, TrollTypes.PRINCESS));         // 3 defence
    this.mapFindsWeapons.Add(FindKinds.WinterSpiderCoat, new sFindWeapon(3, 0, 0, EnemyKinds.None, TrollTypes.NONE));          // 3 defence
    // QuartzBomb is the only row with TrollTypes.FINDER and is also mapped to ActionTypes.Bomb in
    // mapFindsInstruments, so changing its combat values here does not change which action it
    // enables.
    this.mapFindsWeapons.Add(FindKinds.QuartzBomb, new sFindWeapon(0, 0, 20, EnemyKinds.SnowSpider, TrollTypes.FINDER));      // 20 damage
    this.mapFindsWeapons.Add(FindKinds.Crossbow, new sFindWeapon(0, 6, 0, EnemyKinds.SnowSpider, TrollTypes.SCOUT));           // 6 damage
    this.mapFindsWeapons.Add(FindKinds.MagicWand, new sFindWeapon(0, 1, 0, EnemyKinds.SnowSpider, TrollTypes.PRINCESS));        // 1 damage
    this.mapFindsWeapons.Add(FindKinds.SunMagigWand, new sFindWeapon(0, 4, 0, EnemyKinds.SnowSpider, TrollTypes.PRINCESS));     // 4 damage
    this.mapFindsWeapons.Add(FindKinds.QuartzAxe, new sFindWeapon(0, 6, 0, EnemyKinds.Winterella, TrollTypes.WARRIOR));         // 6 damage
    this.mapFindsWeapons.Add(FindKinds.Trap, new sFindWeapon(0, 0, 15, EnemyKinds.SnowSpider, TrollTypes.PRINCESS));            // 15 damage
    this.mapFindsWeapons.Add(FindKinds.Armor, new sFindWeapon(5, 0, 0, EnemyKinds.SnowSpider, TrollTypes.WARRIOR));             // 5 defence
    this.mapFindsWeapons.Add(FindKinds.Mace, new sFindWeapon(0, 4, 0, EnemyKinds.SnowSpider, TrollTypes.WARRIOR));               // 4 damage
  }

  /// <summary>
  /// Each row sets exactly one of its two integers, and each jam carries twice the value of its
  /// berry in the same position: SeaBuckthorn 1 and SeaBuckthornJam 2 in the first, Blueberry 1 and
  /// BlueberryJam 2 in the second. The potions proper use 3.
  /// </summary>
  private void InitializeMapPotions()
  {
    this.mapFindsPotions = new System.Collections.Generic.Dictionary<FindKinds, sFindPotion>();
    this.mapFindsPotions.Add(FindKinds.PotionDefend, new sFindPotion(3, 0));        // 3 защита
    this.mapFindsPotions.Add(FindKinds.PotionAttack, new sFindPotion(0, 3));        // 3 атака
    this.mapFindsPotions.Add(FindKinds.SeaBuckthorn, new sFindPotion(1, 0));        // 1 защита
    this.mapFindsPotions.Add(FindKinds.SeaBuckthornJam, new sFindPotion(2, 0));     // 2 защита
    this.mapFindsPotions.Add(FindKinds.Blueberry, new sFindPotion(0, 1));           // 1 атака
    this.mapFindsPotions.Add(FindKinds.BlueberryJam, new sFindPotion(0, 2));        // 2 атака
  }
  #endregion
}
