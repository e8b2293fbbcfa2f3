using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prefabs and resources that the game instantiates or loads, built in code: each holds the
/// components that the code that instantiates it reads, with blank art. Prefab fields are set by the
/// SceneFiller; resources are registered here under the paths it gives the path fields (see
/// SceneFiller.IsPathField).
/// </summary>
public static class Prefabs {
  /// <summary>The components of the prefab loaded under each path (the first one is the one the code reads).</summary>
  private static readonly Dictionary<string, Type[]> resources = new Dictionary<string, Type[]> {
    { "DialogManager/dialogPrefabPath", new[] { typeof(SceneDialogView) } },
    { "TQScreen/sceneViewPath", new[] { typeof(TQSceneView) } },
    { "SectorStormView/prefabPath", new[] { typeof(StormViewPrefab) } },
    { "SectorTerramorphingView/pathSelectPrefab", new[] { typeof(SectorTerramorphingViewSelectPrefab) } },
    { "SectorTerramorphingView/pathChangingPrefab", new[] { typeof(SectorTerramorphingViewChangingPrefab) } },
    { "SectorTorchView/pathSelectPrefab", new[] { typeof(SelectTorchViewPrefab) } },
    { "TrapView/prefabPath", new[] { typeof(TrapViewAnimPrefab) } },
    { "Effects/Boom", new[] { typeof(Boom) } },
    { "Effects/BoomSummer", new[] { typeof(Boom) } },
    { "Effects/BoomGrenade", new[] { typeof(Boom) } },
    { "Titles/Titles", new[] { typeof(TitlesView) } },
    { "Titles/BoomTitles", new[] { typeof(Boom) } },
    { "QuestSectors/QuestSelection", new[] { typeof(SectorQuestSelection) } },
    { "EnemyWalkerBuilder/antPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/scorpionPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/spiderPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/beePrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/snowSpiderPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/snowSpiderLittlePrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/slugPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/peasantStumpPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/scorpionKingPrefab", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/SnowSpiderRunner", new[] { typeof(Enemy) } },
    { "EnemyWalkerBuilder/traderPrefab", new[] { typeof(TraderWalker), typeof(TraderAnimations), typeof(Enemy) } },
    { "EnemyWalkerBuilder/winterellaPrefab", new[] { typeof(WinterellaWalker), typeof(WinterellaAnimations), typeof(Enemy) } },
    { "EnemyWalkerBuilder/winterellaDeadPrefab", new[] { typeof(WinterellaWalker), typeof(WinterellaAnimations), typeof(Enemy) } },
    { "EnemyWalkerBuilder/peasantMalePrefab", new[] { typeof(PeasantMaleWalker), typeof(Enemy) } },
    { "EnemyWalkerBuilder/peasantFemalePrefab", new[] { typeof(PeasantFemaleWalker), typeof(Enemy) } },
    { "EnemyWalkerBuilder/WizardEvil", new[] { typeof(EvilWizardWalker), typeof(Enemy) } },
  };

  /// <summary>
  /// Fields of a resource's first component that the prefab points at another of its own fields' objects:
  /// the path, the field, the field whose object it holds.
  /// </summary>
  private static readonly string[,] innerLinks = {
    // The changing view's progress bar: the winter one until Show picks the bar for the sector's surface.
    { "SectorTerramorphingView/pathChangingPrefab", "curScale", "scaleWinter" },
  };

  public static void Register(SceneFiller f) {
    foreach (KeyValuePair<string, Type[]> r in resources) {
      GameObject go = EngineHost.CreatePrefab(r.Key);
      foreach (Type t in r.Value) f.AddWithSiblings(go, t);
      foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>()) f.Fill(m);
      for (int i = 0; i < innerLinks.GetLength(0); i++) {
        if (innerLinks[i, 0] != r.Key) continue;
        Component c = go.GetComponent(r.Value[0]);
        SceneFiller.Link(c, innerLinks[i, 1], SceneFiller.Get(c, innerLinks[i, 2]));
      }
      if (r.Key == "SectorTerramorphingView/pathSelectPrefab") AddTerramorphChoices(f, go);
      if (r.Key == "SectorTorchView/pathSelectPrefab") AddTorchChoices(f, go);
      Resources.Register(r.Key, go);
    }
  }

  /// <summary>The surfaces that the terrain choice offers a button for: those a snowed sector turns back into.</summary>
  private static readonly SurfaceTypes[] terramorphChoices = {
    SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Mountains, SurfaceTypes.River, SurfaceTypes.Desert
  };

  private static void AddTerramorphChoices(SceneFiller f, GameObject select) {
    foreach (SurfaceTypes surface in terramorphChoices)
      SceneFiller.Link(f.Create<TerramorphViewSectorButton>(surface.ToString(), select.transform), "surface", surface);
  }

  /// <summary>The torch choice holds a button for each torch the torch action lights.</summary>
  private static void AddTorchChoices(SceneFiller f, GameObject select) {
    foreach (FindKinds torch in new[] { FindKinds.Torch, FindKinds.TorchCrystal })
      SceneFiller.Link(f.Create<SectorTorchSelectTorch>(torch.ToString(), select.transform), "find", torch);
  }
}
