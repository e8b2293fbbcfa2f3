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
    typeof(DifficultManager), typeof(DonateManager), typeof(MapManager), typeof(LevelManager), typeof(TrollsManager),
    typeof(WeatherManager), typeof(WorldManager), typeof(DialogManager), typeof(CellsManager), typeof(FindsManager),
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
    List<DialogScreen> dialogs = new List<DialogScreen>();
    foreach (Type t in ConcreteSubclasses(typeof(DialogScreen))) {
      if (t == typeof(LoadingScreen)) continue;
      DialogScreen screen = (DialogScreen)f.Add(t, t.Name, canvas.transform);
      if (t.IsSubclassOf(typeof(BuildingScreenDialog))) dialogs.Add(screen);
    }
    f.Set("StartLoader.managersBlock", () => managers);
    f.Set("ScreenManager.mainCanvas", () => canvas);
    f.Set("ScreenManager.dialogs", () => dialogs.ToArray());

    Prefabs.Register(f);

    foreach (GameObject root in EngineHost.rootObjects) f.FillTree(root);
    foreach (DialogScreen screen in canvas.GetComponentsInChildren<DialogScreen>(true)) {
      if (screen.transform.parent == canvas.transform) screen.gameObject.SetActive(false);
    }
    Debug.Log("scene " + NAME + ": " + managers.transform.childCount + " managers, " + canvas.transform.childCount + " screens");
  }

  public static IEnumerable<Type> ConcreteSubclasses(Type type) {
    return type.Assembly.GetTypes().Where(t => t.IsSubclassOf(type) && !t.IsAbstract).OrderBy(t => t.Name);
  }
}
