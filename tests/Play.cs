using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game from the start as a player does: the start builds the scene and runs the frames, the
/// test calls the handlers that the scene's buttons and touches call, then steps frames.
/// </summary>
public static class Play {
  /// <summary>Starts the game with an empty data folder, or with the given one, and waits for the main menu.</summary>
  public static string Start(string dataPath = null) {
    if (dataPath == null) {
      dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }
    Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
    Assert.True(Program.StartGame(), "the main menu did not open");
    return dataPath;
  }

  /// <summary>A new game from the main menu with the chosen difficulty, as its buttons do.</summary>
  public static void NewGame(DifKinds kind = DifKinds.Norm) {
    ScreenManager.Instance.mainMenuScreen.NewGame();
    DifficultyLevelDialog dialog = Find<DifficultyLevelDialog>();
    if (kind == DifKinds.Easy) dialog.SwitchCasual();
    if (kind == DifKinds.Norm) dialog.SwitchNormal();
    if (kind == DifKinds.Hard) dialog.SwitchHard();
    dialog.StartGame();
    Frames(50);
  }

  /// <summary>The scene's one object with that component, found as a player sees it on the screen.</summary>
  public static T Find<T>() where T : Component {
    foreach (GameObject root in EngineHost.rootObjects) {
      T[] found = root.GetComponentsInChildren<T>(true);
      if (found.Length > 0) return found[0];
    }
    return null;
  }

  public static void Frames(int count) {
    EngineHost.Step(count);
  }

  /// <summary>Fails with what the game logged if anything went wrong in a frame.</summary>
  public static void NoErrors() {
    Assert.True(EngineHost.errors.Count == 0, string.Join("\n", EngineHost.errors));
  }
}
