using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: the host's part. It registers the scenes, loads the main one and runs the stand-in
/// engine's frames until the loading screen has initialised every manager and opened the main menu.
/// </summary>
public static class Program {
  public const int MAX_FRAMES = 5000;

  public static int Main(string[] args) {
    Debug.Log("start: data in " + Application.persistentDataPath);
    if (!StartGame()) {
      Debug.LogError("start: the main menu did not open");
      return 1;
    }
    Debug.Log("start: main menu open after " + EngineHost.frameCount + " frames");
    return EngineHost.errors.Count == 0 ? 0 : 1;
  }

  /// <summary>Starts the game afresh, as the player's device does, and waits for the main menu.</summary>
  public static bool StartGame() {
    EngineHost.Reset();
    MainScene.Register();
    EngineHost.LoadScene(MainScene.NAME);
    HashSet<IManager> loaded = new HashSet<IManager>();
    return RunUntil(() => {
      foreach (IManager manager in MainScene.managers.GetComponentsInChildren<IManager>(true))
        if (manager.isloaded && loaded.Add(manager)) Debug.Log("start: " + manager.GetType().Name + " initialised");
      return ScreenManager.Instance != null && ScreenManager.Instance.currentScreen == ScreenManager.Instance.mainMenuScreen;
    });
  }

  /// <summary>Steps frames until the condition holds; false if it never did within MAX_FRAMES.</summary>
  public static bool RunUntil(Func<bool> condition) {
    for (int i = 0; i < MAX_FRAMES; i++) {
      if (condition()) return true;
      EngineHost.Step();
    }
    return condition();
  }
}
