using UnityEngine;

/// <summary>
/// Puts a game on the managers, screens and map: a new one from the first level, or a loaded one
/// from its save. GameManager has already re-initialized the managers and cleared the map's
/// walkers when either runs.
/// </summary>
public class SetupManager : IManager {
  public static SetupManager Instance { get; private set; }

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);
    isloaded = true;
  }

  /// <summary>
  /// The map's views come first, since trolls and the level's enemies are placed on them; every
  /// building starts at level 0 without attention or troll-at-home marker; the level's own setup
  /// comes before the trolls, whose power reads its weather, and before its start finds, which
  /// follow the level's tables.
  /// </summary>
  public void StartNewGame() {
    QuestManager.Instance.quests.Clear();

    ScreenManager.Instance.mapScreen.GenerateMap();
    foreach (BuildingTypes type in WorldManager.Instance.village.buildings.Keys) {
      WorldManager.Instance.village.SetupBuilding(type, 0, false);
      WorldManager.Instance.village.GetBuilding(type).buildingView.SwitchTrollAtHomeMarker(false);
    }

    LevelManager.Instance.SetupLevel(0);
    TrollsManager.Instance.SetupBaseTrolls();
    LevelManager.Instance.GenerateFinds();

    ScreenManager.Instance.interfaceBlock.UpdateView();
  }

  /// <summary>
  /// Difficulty comes first, since the weather and the walkers read it while they are set up;
  /// then the map and its views, the level, the village and time, the weather (the trolls' power
  /// base reads it), the trolls, the enemies, the quests, the achievements and the interface. The
  /// level checks itself last.
  /// </summary>
  public void StartLoadedGame(lGameState data) {
    DifficultManager.Instance.Setup(data.difSettings);
    DonateManager.Instance.Setup(data.donate);
    SoundManager.Instance.isSound = data.isSound;

    MapManager.Instance.sectorsStructure.Setup(data.mapStructure);
    ScreenManager.Instance.mapScreen.GenerateMap();

    LevelManager.Instance.Setup(data);
    WorldManager.Instance.Setup(data);
    WeatherManager.Instance.Setup(data.weather);
    TrollsManager.Instance.Setup(data.trolls);
    MapManager.Instance.walkersManager.GetEnemyManager().Setup(data.enemies);

    QuestManager.Instance.quests.Setup(data.quests);
    AchivManager.Instance.Setup(data.achives);

    if (data.villageCells != null) {
      ScreenManager.Instance.interfaceBlock.cells.Setup(data.villageCells);
    }
    ScreenManager.Instance.interfaceBlock.Setup(data.lInterface);

    LevelManager.Instance.CheckAfterLoad();
  }
}
