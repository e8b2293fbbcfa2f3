using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prefabs and resources that the game instantiates or loads, built in code: each holds the
/// components that the code that instantiates it reads, with blank art. Prefab fields are set by the
/// SceneFiller (see SceneFiller.IsPrefabField); resources are registered here under their paths.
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

  public static void Register(SceneFiller f) {
    foreach (KeyValuePair<string, Type[]> r in resources) {
      GameObject go = EngineHost.CreatePrefab(r.Key);
      foreach (Type t in r.Value) f.AddWithSiblings(go, t);
      foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>()) f.Fill(m);
      Resources.Register(r.Key, go);
    }
  }
}
