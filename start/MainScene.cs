using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds in code what the game's scenes hold: the loading screen with its loader, the managers block
/// with every IManager, the camera, the map and the main canvas with the screens, dialogs and the
/// interface; their serialized fields are set by the SceneFiller, the prefabs by Prefabs.
/// </summary>
public static class MainScene {
  public const string NAME = "Main";
  public const string PRELOAD = "PreLoad";

  /// <summary>The order in which the scene holds the managers; StartLoader initialises them so.</summary>
  private static readonly Type[] managerOrder = {
    typeof(GameManager), typeof(LangManager), typeof(SoundManager), typeof(NetworkManager), typeof(ServicesManager),
    typeof(DifficultManager), typeof(DonateManager), typeof(DialogManager), typeof(MapManager), typeof(LevelManager), typeof(TrollsManager),
    typeof(WeatherManager), typeof(WorldManager), typeof(CellsManager), typeof(FindsManager),
    typeof(AchivManager), typeof(MapEventsManager), typeof(QuestManager), typeof(TQManager), typeof(PrefabManager),
    typeof(SetupManager), typeof(ScreenManager)
  };

  public static SceneFiller filler { get; private set; }
  public static GameObject managers { get; private set; }
  public static GameObject canvas { get; private set; }

  /// <summary>Registers both scenes with the engine, as the build settings list them.</summary>
  public static void Register() {
    EngineHost.RegisterScene(NAME, Build);
    EngineHost.RegisterScene(PRELOAD, BuildPreLoad);
  }

  public static void BuildPreLoad() {
    new GameObject("PreLoad").AddComponent<PreLoadScreen>().levelName = NAME;
  }

  public static void Build() {
    SceneFiller f = new SceneFiller();
    filler = f;

    Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
    camera.orthographicSize = Settings.cameraBaseSize;
    camera.aspect = Settings.cameraBaseAspect;
    Camera.main = camera;
    f.Share(camera);
    // The camera controller's shake moves the camera itself, 10 units a second.
    f.Share(camera.gameObject.AddComponent<Shake>());
    f.Set("Shake.speed", () => 10f);
    // A troll's message bubble stays up 3 seconds.
    f.Set("BuildingCitizenMessageView.showTimeBase", () => 3f);

    f.Add(typeof(LoadingScreen), "Loading", null);

    managers = new GameObject("Managers");
    foreach (Type t in ConcreteSubclasses(typeof(IManager)).OrderBy(t => Array.IndexOf(managerOrder, t) < 0 ? 99 : Array.IndexOf(managerOrder, t))) {
      f.Add(t, t.Name, managers.transform);
    }

    canvas = new GameObject("Canvas");
    canvas.AddComponent<RectTransform>();
    foreach (Type t in ConcreteSubclasses(typeof(DialogScreen))) {
      if (t == typeof(LoadingScreen) || t == typeof(BuildingScreenDialog) || t.IsSubclassOf(typeof(BuildingScreenDialog))) continue;
      f.Add(t, t.Name, canvas.transform);
    }
    DialogScreen[] dialogs = BuildVillage(f);
    f.Set("StartLoader.managersBlock", () => managers);
    f.Set("ScreenManager.mainCanvas", () => canvas);
    f.Set("ScreenManager.dialogs", () => dialogs);
    f.Set("ScreenManager.buildingWarriors", () => dialogs[1]);
    f.Set("DonateManager.donateDialog", () => null);

    f.SetArraySize("TrollPanelTrolls.trolls", 4);
    f.Set("PurchaseManager.nonConsumableProducts", () => storeProducts);
    f.SetArraySize("BookOfRecipesBookmarks.bookmarks", bookTabs.Length);
    f.SetArraySize("SectorActionsPrefab.actions", actionTypes.Length);
    // An enemy's walk, death, win and shot each play a short strip of frames.
    foreach (string strip in new[] { "move", "die", "win", "range" }) f.SetArraySize("EnemyLocalAssets." + strip, 8);
    Prefabs.Register(f);

    foreach (GameObject root in EngineHost.rootObjects) f.FillTree(root);
    // The interface stands on the main canvas over the screens, where the cells manager finds the village's cells.
    f.GetShared<ScreenManager>().interfaceBlock.transform.SetParent(canvas.transform);
    LinkTrolls(f, dialogs);
    SizeBorders();
    // The donation manager shows the interface's donation dialog.
    SceneFiller.Link(f.GetShared<DonateManager>(), "donateDialog", SceneFiller.Get(f.GetShared<ScreenManager>().interfaceBlock, "donateDialog"));
    LinkActions(f);
    LinkExchangeCells(f);
    LinkBags();
    LinkWalkPlaces(f);
    LinkUpgradeViews(dialogs);
    LinkBookmarks();
    SetScreenParts();
    AddLabels(f);
    foreach (DialogScreen screen in canvas.GetComponentsInChildren<DialogScreen>(true)) {
      if (screen.transform.parent == canvas.transform) screen.gameObject.SetActive(false);
    }
    Debug.Log("scene " + NAME + ": " + managers.transform.childCount + " managers, " + canvas.transform.childCount + " screens");
  }

  /// <summary>
  /// The village's nine buildings, each with its rooms and upgrade, the touch that opens its dialog and the
  /// dialog that shows it; the dialogs in the order of the buildings.
  /// </summary>
  private static DialogScreen[] BuildVillage(SceneFiller f) {
    object[,] buildings = {
      { "buildingFinder", typeof(BuildingLiveHouseDialog), new[] { typeof(BuildingUpgradeFinders), typeof(BuildingLivingRoom) } , BuildingTypes.FINDERS },
      { "buildingBarracks", typeof(BuildingLiveHouseDialog), new[] { typeof(BuildingUpgradeBarracks), typeof(BuildingLivingRoom) } , BuildingTypes.BARRACKS },
      { "buildingScout", typeof(BuildingLiveHouseDialog), new[] { typeof(BuildingUpgradeScouts), typeof(BuildingLivingRoom) } , BuildingTypes.SCOUTS },
      { "buildingWorkshop", typeof(BuildingWorkshopDialog), new[] { typeof(BuildingUpgradeWorkshop), typeof(BuildingWorkshopRoom) } , BuildingTypes.WORKSHOP },
      { "buildingFarm", typeof(BuildingFarmDialog), new[] { typeof(BuildingUpgradeFarm), typeof(BuildingFarmRoom) } , BuildingTypes.FARM },
      { "buildingMarket", typeof(BuildingMarketDialog), new[] { typeof(BuildingUpgradeMarket), typeof(BuildingMarketLogic) } , BuildingTypes.MARKET },
      { "buildingWall", typeof(BuildingWallDialog), new[] { typeof(BuildingUpgradeWall) } , BuildingTypes.WALL },
      { "buildingTree", typeof(BuildingTreeDialog), new[] { typeof(BuildingUpgradeTree) } , BuildingTypes.TREE },
      { "buildingPrincess", typeof(BuildingPrincessDialog), new[] { typeof(BuildingUpgradePrincess), typeof(BuildingLivingRoom), typeof(BuildingPrincessRoom) } , BuildingTypes.PRINCESS },
    };
    f.SetArraySize("BuildingTreeDescriptionPage.cells", 3);
    f.SetArraySize("BuildingCitizenInventory.cells", 12);
    Village village = (Village)f.Add(typeof(Village), "Village", f.GetShared<VillageScreen>().transform);
    DialogScreen[] dialogs = new DialogScreen[buildings.GetLength(0)];
    for (int i = 0; i < dialogs.Length; i++) {
      string name = (string)buildings[i, 0];
      Building building = (Building)f.Add(typeof(Building), name, village.transform, false, (Type[])buildings[i, 2]);
      dialogs[i] = (DialogScreen)f.Add((Type)buildings[i, 1], name + "Dialog", canvas.transform, i == 0 || i > 2);
      SceneFiller.Link(village, name, building);
      SceneFiller.Link(building, "buildingType", buildings[i, 3]);
      SceneFiller.Link(building, "nameLS", "BUILDING_" + buildingTexts[i] + "_n");
      SceneFiller.Link(building, "descriptionLS", "BUILDING_" + buildingTexts[i] + "_d");
      foreach (IBuildingRoom room in building.GetComponents<IBuildingRoom>())
        if (!(room is BuildingLivingRoom)) f.Share(room);
      SceneFiller.Link(dialogs[i], "building", building);
      // The touch area is part of the building's body, which its view shows only while the building is on.
      GameObject body = SceneFiller.NewObject("body", building.transform);
      SceneFiller.Link(building.GetComponent<BuildingView>(), "body", body);
      SceneFiller.Link(body.AddComponent<BuildingTouch>(), "dialog", dialogs[i]);
    }
    foreach (DialogScreen dialog in dialogs) f.FillTree(dialog.gameObject);
    // Each level panel of an upgrade page shows the bonus of its own kind of building.
    for (int i = 0; i < dialogs.Length; i++)
      foreach (BuildingUpgradeCurrentLevelView view in dialogs[i].GetComponentsInChildren<BuildingUpgradeCurrentLevelView>(true))
        if (SceneFiller.Get(view, "bonus") == null && levelBonuses.ContainsKey((BuildingTypes)buildings[i, 3]))
          SceneFiller.Link(view, "bonus", f.Create(levelBonuses[(BuildingTypes)buildings[i, 3]], "bonus", view.transform));
    // A living house offers its own purchase and shows what it gave.
    for (int i = 0; i < dialogs.Length; i++) {
      CitizenDonateView donate = dialogs[i].GetComponentInChildren<CitizenDonateView>(true);
      if (donate == null || !citizenDonations.ContainsKey((BuildingTypes)buildings[i, 3])) continue;
      object[] d = citizenDonations[(BuildingTypes)buildings[i, 3]];
      UnityEngine.Object.Destroy(((Component)SceneFiller.Get(donate, "donatedView")).gameObject);
      SceneFiller.Link(donate, "donate", d[0]);
      SceneFiller.Link(donate, "donatedView", f.Create((Type)d[1], "donatedView", donate.transform));
    }
    // The workshop's chest shows one page at a time; its tabs are the pages.
    foreach (BuildingWorkshopChest chest in dialogs[3].GetComponentsInChildren<BuildingWorkshopChest>(true))
      SceneFiller.Link(SceneFiller.Get(chest, "tabs"), "tabs",
        chest.GetComponentsInChildren<BuildingWorkshopChestPage>(true).Select(p => p.gameObject).ToArray());
    // A dialog's pages point at the dialog's one panel of the building's picture and level.
    foreach (DialogScreen dialog in dialogs)
      foreach (MonoBehaviour page in dialog.GetComponentsInChildren<MonoBehaviour>(true))
        if ((page is BuildingUpgradeBlock || page is BuildingTreeDescriptionPage) && SceneFiller.Get(page, "info") != SceneFiller.Get(dialog, "info")) {
          UnityEngine.Object.Destroy(((Component)SceneFiller.Get(page, "info")).gameObject);
          SceneFiller.Link(page, "info", SceneFiller.Get(dialog, "info"));
        }
    // A building's rooms show themselves on the pages of its own dialog.
    for (int i = 0; i < dialogs.Length; i++)
      foreach (MonoBehaviour part in ((Building)SceneFiller.Get(dialogs[i], "building")).GetComponents<MonoBehaviour>())
        f.LinkInto(part, dialogs[i].gameObject);
    SceneFiller.Link(village.GetComponentInChildren<BuildingMarketLogic>(), "marketOffers", marketOffers);
    SceneFiller.Link(village.GetComponentInChildren<BuildingUpgradeTree>(true), "upgradeBlock", SceneFiller.Get(dialogs[7], "description"));
    return dialogs;
  }

  /// <summary>What each living house offers to buy for its citizen, and the view of what was bought.</summary>
  private static readonly Dictionary<BuildingTypes, object[]> citizenDonations = new Dictionary<BuildingTypes, object[]> {
    { BuildingTypes.FINDERS, new object[] { DonateVars.findersBag, typeof(BuildingCitizenBagTabSwitcher) } },
    { BuildingTypes.BARRACKS, new object[] { DonateVars.warriorSpeed, typeof(CitizenDonateMedalSpeed) } },
    { BuildingTypes.SCOUTS, new object[] { DonateVars.scoutView, typeof(CitizenDonatedMedal) } },
  };

  /// <summary>The LocalStrings keys (BUILDING_*_n and _d) of each building's name and description, in the order of BuildVillage.</summary>
  private static readonly string[] buildingTexts = { "Finder", "Warrior", "Scout", "Workshop", "Farm", "Market", "Wall", "Tree", "Princess" };

  /// <summary>The bonus that each building's upgrade page shows for a level.</summary>
  private static readonly Dictionary<BuildingTypes, Type> levelBonuses = new Dictionary<BuildingTypes, Type> {
    { BuildingTypes.FINDERS, typeof(LivingHouseUpgradeLevelBonus) }, { BuildingTypes.BARRACKS, typeof(LivingHouseUpgradeLevelBonus) },
    { BuildingTypes.SCOUTS, typeof(LivingHouseUpgradeLevelBonus) }, { BuildingTypes.PRINCESS, typeof(LivingHouseUpgradeLevelBonus) }, { BuildingTypes.WORKSHOP, typeof(BuildingWorkshopBonusView) },
    { BuildingTypes.FARM, typeof(BuildingFarmBonusView) }, { BuildingTypes.MARKET, typeof(BuildingMarketBonusView) },
    { BuildingTypes.WALL, typeof(BuildingWallBonusView) },
  };

  /// <summary>
  /// The parts of the interface that each screen shows, as the scene sets its isAv flags: the village and
  /// the map lead to each other, the map alone centres on a troll, the buildings show the village cells
  /// that their cells trade with; the menu, book and text quest cover the whole screen.
  /// </summary>
  private static readonly Dictionary<Type, string[]> screenParts = new Dictionary<Type, string[]> {
    { typeof(VillageScreen), new[] { "isAvClock", "isAvInvCells", "isAvMenuButton", "isAvMapButton", "isAvBookButton",
      "isAvSceneDialogButton", "isAvDonateButton", "isAvCounter", "isAvWeather" } },
    { typeof(MapScreen), new[] { "isAvClock", "isAvInvCells", "isAvMenuButton", "isAvVillageButton", "isAvBookButton",
      "isAvSceneDialogButton", "isAvDonateButton", "isAvCounter", "isAvCenterButton", "isAvWeather" } },
    { typeof(BuildingScreenDialog), new[] { "isAvInvCells" } },
  };

  /// <summary>
  /// The fixed labels that a dialog holds, each a text with the key it is localised by; the dialog's own
  /// localizator covers the dialog, the language manager's covers the canvas and the managers' dialogs.
  /// </summary>
  private static readonly Dictionary<Type, LocalStrings[]> labels = new Dictionary<Type, LocalStrings[]> {
    { typeof(DifficultyLevelDialog), new[] { LocalStrings.LABEL_DifChose_Title, LocalStrings.LABEL_DifChose_Casual,
      LocalStrings.LABEL_DifChose_Normal, LocalStrings.LABEL_DifChose_Hard, LocalStrings.LABEL_DifChose_Description,
      LocalStrings.LABEL_DifChose_CheckGriblersTurn, LocalStrings.LABEL_DifChose_DelevelOnDeath, LocalStrings.LABEL_DifChose_GriblersPerks } },
  };

  private static void AddLabels(SceneFiller f) {
    foreach (KeyValuePair<Type, LocalStrings[]> l in labels) {
      foreach (Component owner in managers.GetComponentsInChildren<Component>(true).Concat(canvas.GetComponentsInChildren<Component>(true)).Where(l.Key.IsInstanceOfType).ToArray()) {
        foreach (LocalStrings key in l.Value)
          SceneFiller.Link(f.Create<LocalizableTextView>(key.ToString(), owner.transform), "id", key.ToString());
        SceneFiller.Link(SceneFiller.Get(owner, "localizator"), "parents", new[] { owner.gameObject });
      }
    }
    LangManager lang = managers.GetComponentInChildren<LangManager>(true);
    SceneFiller.Link(SceneFiller.Get(lang, "viewLocalizator"), "parents", new[] { canvas, managers });
  }

  private static void SetScreenParts() {
    foreach (DialogScreen screen in canvas.GetComponentsInChildren<DialogScreen>(true))
      foreach (KeyValuePair<Type, string[]> parts in screenParts)
        if (parts.Key.IsInstanceOfType(screen))
          foreach (string flag in parts.Value) SceneFiller.Link(screen, flag, true);
  }

  /// <summary>The billing plug-in's product ids, in store order: the order of DonateVars, whose value is the index.</summary>
  private static readonly string[] storeProducts = {
    DonateKeysGP.dollar_05, DonateKeysGP.dollar_1, DonateKeysGP.dollar_5, DonateKeysGP.findersBag,
    DonateKeysGP.warriorSpeed, DonateKeysGP.scoutView, DonateKeysGP.premium
  };

  /// <summary>
  /// The goods that the market's scene offers, two more with each of its levels: what the game needs
  /// and no map or workshop yields before it (Wood for the first axe, Spice for the potions, the
  /// wizard's Candy).
  /// </summary>
  private static readonly FindKinds[] marketOffers = {
    FindKinds.Board, FindKinds.Wood, FindKinds.IronBar, FindKinds.Spice, FindKinds.Candy, FindKinds.Sapphire
  };

  /// <summary>The book's tabs: one for each type of find that the book lists.</summary>
  private static readonly FindTypes[] bookTabs = {
    FindTypes.FOOD, FindTypes.RESOURCE, FindTypes.WEAPON, FindTypes.MATERIALS, FindTypes.INSTRUMENT, FindTypes.POTION, FindTypes.ATTIRES
  };

  private static void LinkBookmarks() {
    foreach (BookOfRecipesBookmarks tabs in canvas.GetComponentsInChildren<BookOfRecipesBookmarks>(true)) {
      Bookmark[] marks = (Bookmark[])SceneFiller.Get(tabs, "bookmarks");
      for (int i = 0; i < marks.Length; i++) SceneFiller.Link(marks[i], "findType", bookTabs[i]);
    }
  }

  /// <summary>Each building shows its upgrade on its own dialog's upgrade page.</summary>
  private static void LinkUpgradeViews(DialogScreen[] dialogs) {
    foreach (DialogScreen dialog in dialogs) {
      Building building = (Building)SceneFiller.Get(dialog, "building");
      BuildingUpgradeBlock view = dialog.GetComponentInChildren<BuildingUpgradeBlock>(true);
      // The tree's dialog has none (its page takes the upgrade): nothing of the kind stands on the building.
      if (building.upgradeView != null && building.upgradeView != view) UnityEngine.Object.Destroy(building.upgradeView.gameObject);
      building.upgradeView = view;
    }
  }

  /// <summary>The action classes, one icon each on a sector's actions panel.</summary>
  private static readonly Type[] actionTypes = ConcreteSubclasses(typeof(IAction)).ToArray();

  /// <summary>
  /// The sector's actions panel prefab: each icon holds its action beside it and its press animation swings the
  /// icon's own image.
  /// </summary>
  private static void LinkActions(SceneFiller f) {
    SectorActionsPrefab panel = (SectorActionsPrefab)SceneFiller.Get(f.GetShared<PrefabManager>(), "actionsPrefab");
    ActionView[] views = (ActionView[])SceneFiller.Get(panel, "actions");
    for (int i = 0; i < views.Length; i++) {
      views[i].gameObject.name = actionTypes[i].Name;
      f.Fill(views[i].gameObject.AddComponent(actionTypes[i]));
      SceneFiller.Link(views[i].GetComponent<ActionViewAnimation>(), "_transform", views[i].transform);
    }
  }

  /// <summary>The exchange overlay of a troll's bag holds a cell over each of the bag's cells, tapped to hand its find over.</summary>
  private static void LinkExchangeCells(SceneFiller f) {
    foreach (TrollPanelExchange exchange in canvas.GetComponentsInChildren<TrollPanelExchange>(true)) {
      int cells = exchange.GetComponentInParent<BuildingCitizenInventory>().GetComponentsInChildren<CellControllerTrollInventory>(true).Length;
      for (int i = 0; i < cells; i++)
        SceneFiller.Link(f.Create<TrollPanelExchangeCell>("cell" + i, exchange.transform), "numCell", i);
    }
  }

  /// <summary>Cell i of a troll's bag shows slot i; the finds of a closed bag wait in an inactive holder.</summary>
  private static void LinkBags() {
    foreach (BuildingCitizenInventory bag in canvas.GetComponentsInChildren<BuildingCitizenInventory>(true)) {
      CellControllerTrollInventory[] cells = (CellControllerTrollInventory[])SceneFiller.Get(bag, "cells");
      for (int i = 0; i < cells.Length; i++) SceneFiller.Link(cells[i], "index", i);
      ((Transform)SceneFiller.Get(bag, "temporaryPlace")).gameObject.SetActive(false);
    }
  }

  /// <summary>A sector's view holds its walk place: the map's, or the village's with a spot for each troll.</summary>
  private static void LinkWalkPlaces(SceneFiller f) {
    SectorViewBuilder builder = EngineHost.rootObjects.Select(r => r.GetComponentInChildren<SectorViewBuilder>(true)).First(b => b != null);
    SectorView map = (SectorView)SceneFiller.Get(builder, "sectorPrefab"), village = (SectorView)SceneFiller.Get(builder, "villagePrefab");
    SceneFiller.Link(map, "walkPlaceView", f.Create<SectorViewWalkPlace>("walkPlace", map.transform));
    SceneFiller.Link(village, "walkPlaceView", f.Create<SectorViewVillageWalkPlace>("walkPlace", village.transform));
  }

  /// <summary>The panels, houses and walkers that the scene points at each of the four trolls.</summary>
  private static void LinkTrolls(SceneFiller f, DialogScreen[] dialogs) {
    TrollsManager trolls = f.GetShared<TrollsManager>();
    ITroll[] all = { trolls.finder, trolls.warrior, trolls.scout, trolls.princess };
    SceneFiller.Link(managers.GetComponentInChildren<TrollWalkersManager>(true), "walkers", all.Select(t => t.walker).ToArray());
    foreach (TrollPanelTrolls panel in canvas.GetComponentsInChildren<TrollPanelTrolls>(true)) {
      TrollPanelTroll[] slots = (TrollPanelTroll[])SceneFiller.Get(panel, "trolls");
      for (int i = 0; i < slots.Length; i++) SceneFiller.Link(slots[i], "troll", all[i]);
      // A slot's house button opens its own troll's living house (the princess's house is no living house: her slot keeps the filler's).
      for (int i = 0; i < 3; i++) SceneFiller.Link(slots[i], "houseDialog", dialogs[i]);
      // The scene starts the panel on its first slot (Level10Setup shows that slot's actions unasked).
      SceneFiller.Link(panel, "currentTroll", slots[0]);
    }
    Village village = canvas.GetComponentInChildren<Village>(true) ?? managers.GetComponentInChildren<Village>(true);
    // Each troll belongs to its house in the village (the princess to hers), whose living room holds it.
    string[] homes = { "buildingFinder", "buildingBarracks", "buildingScout", "buildingPrincess" };
    for (int i = 0; i < homes.Length; i++) {
      all[i].building = (Building)SceneFiller.Get(village, homes[i]);
      SceneFiller.Link(all[i].building.GetComponent<BuildingLivingRoom>(), "troll", all[i]);
    }
  }

  /// <summary>
  /// The camera's borders frame the map: Settings.radius rings of sectors around the village, each as big as
  /// the sector's art, laid out as SectorViewBuilder does (a row 2r apart, rows 1.5R apart).
  /// </summary>
  private static void SizeBorders() {
    SectorViewBG bg = ((SectorView)SceneFiller.Get(canvas.GetComponentInChildren<SectorViewBuilder>(true), "sectorPrefab")).GetBG();
    canvas.GetComponentInChildren<CameraBordersController>(true).GetComponent<BoxCollider2D>().size =
      new Vector2((2 * Settings.radius + 1) * bg.GetWidth(), (1.5f * Settings.radius + 1) * bg.GetHeight());
  }

  public static IEnumerable<Type> ConcreteSubclasses(Type type) {
    return type.Assembly.GetTypes().Where(t => t.IsSubclassOf(type) && !t.IsAbstract).OrderBy(t => t.Name);
  }
}
