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
    camera.orthographicSize = 5f;
    camera.aspect = 16f / 9f;
    Camera.main = camera;
    f.Share(camera);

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

    f.SetArraySize("TrollPanelTrolls.trolls", 4);
    Prefabs.Register(f);

    foreach (GameObject root in EngineHost.rootObjects) f.FillTree(root);
    LinkTrolls(f);
    LinkUpgradeViews(dialogs);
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
      { "buildingPrincess", typeof(BuildingPrincessDialog), new[] { typeof(BuildingUpgradePrincess), typeof(BuildingPrincessRoom) } , BuildingTypes.PRINCESS },
    };
    Village village = (Village)f.Add(typeof(Village), "Village", f.GetShared<VillageScreen>().transform);
    DialogScreen[] dialogs = new DialogScreen[buildings.GetLength(0)];
    for (int i = 0; i < dialogs.Length; i++) {
      string name = (string)buildings[i, 0];
      Building building = (Building)f.Add(typeof(Building), name, village.transform, false, (Type[])buildings[i, 2]);
      dialogs[i] = (DialogScreen)f.Add((Type)buildings[i, 1], name + "Dialog", canvas.transform, i == 0 || i > 2);
      SceneFiller.Link(village, name, building);
      SceneFiller.Link(building, "buildingType", buildings[i, 3]);
      foreach (IBuildingRoom room in building.GetComponents<IBuildingRoom>())
        if (!(room is BuildingLivingRoom)) f.Share(room);
      SceneFiller.Link(dialogs[i], "building", building);
      SceneFiller.Link(building.gameObject.AddComponent<BuildingTouch>(), "dialog", dialogs[i]);
    }
    foreach (DialogScreen dialog in dialogs) f.FillTree(dialog.gameObject);
    // A building's rooms show themselves on the pages of its own dialog.
    for (int i = 0; i < dialogs.Length; i++)
      foreach (MonoBehaviour part in ((Building)SceneFiller.Get(dialogs[i], "building")).GetComponents<MonoBehaviour>())
        f.LinkInto(part, dialogs[i].gameObject);
    SceneFiller.Link(village.GetComponentInChildren<BuildingMarketLogic>(), "marketOffers", marketOffers);
    SceneFiller.Link(village.GetComponentInChildren<BuildingUpgradeTree>(true), "upgradeBlock", SceneFiller.Get(dialogs[7], "description"));
    return dialogs;
  }

  /// <summary>The goods that the market's scene offers, two more with each of its levels.</summary>
  private static readonly FindKinds[] marketOffers = {
    FindKinds.Board, FindKinds.Rope, FindKinds.IronBar, FindKinds.Quartz, FindKinds.GoldBar, FindKinds.Sapphire
  };

  /// <summary>Each building shows its upgrade on its own dialog's upgrade page.</summary>
  private static void LinkUpgradeViews(DialogScreen[] dialogs) {
    foreach (DialogScreen dialog in dialogs) {
      Building building = (Building)SceneFiller.Get(dialog, "building");
      building.upgradeView = dialog.GetComponentInChildren<BuildingUpgradeBlock>(true);
    }
  }

  /// <summary>The panels, houses and walkers that the scene points at each of the four trolls.</summary>
  private static void LinkTrolls(SceneFiller f) {
    TrollsManager trolls = f.GetShared<TrollsManager>();
    ITroll[] all = { trolls.finder, trolls.warrior, trolls.scout, trolls.princess };
    SceneFiller.Link(managers.GetComponentInChildren<TrollWalkersManager>(true), "walkers", all.Select(t => t.walker).ToArray());
    foreach (TrollPanelTrolls panel in canvas.GetComponentsInChildren<TrollPanelTrolls>(true)) {
      TrollPanelTroll[] slots = (TrollPanelTroll[])SceneFiller.Get(panel, "trolls");
      for (int i = 0; i < slots.Length; i++) SceneFiller.Link(slots[i], "troll", all[i]);
    }
    Village village = canvas.GetComponentInChildren<Village>(true) ?? managers.GetComponentInChildren<Village>(true);
    string[] houses = { "buildingFinder", "buildingBarracks", "buildingScout" };
    for (int i = 0; i < houses.Length; i++)
      SceneFiller.Link(((Building)SceneFiller.Get(village, houses[i])).GetComponent<BuildingLivingRoom>(), "troll", all[i]);
  }

  public static IEnumerable<Type> ConcreteSubclasses(Type type) {
    return type.Assembly.GetTypes().Where(t => t.IsSubclassOf(type) && !t.IsAbstract).OrderBy(t => t.Name);
  }
}
