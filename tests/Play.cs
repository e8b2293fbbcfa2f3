using System;
using System.IO;
using System.Linq;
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
    // The same dice every run, so that a failure comes back when the test is run again.
    UnityEngine.Random.InitState(7);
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

  /// <summary>
  /// A new game with its first dialog read, then the level of that index entered as the end of the level
  /// before enters it.
  /// </summary>
  public static void NewGameAt(int level, DifKinds kind = DifKinds.Norm) {
    Start();
    NewGame(kind);
    ReadDialog();
    if (level > 0) EnterLevel(level);
  }

  /// <summary>The level set up as the end of the level before sets it up, and its dialog read.</summary>
  public static void EnterLevel(int level) {
    LevelManager.Instance.SetupLevel(level);
    ScreenManager.Instance.interfaceBlock.ShowCurrentDialog();
    ReadDialog();
  }

  /// <summary>A new game at that level, and the map opened from the interface.</summary>
  public static void OnMap(int level = 0) {
    NewGameAt(level);
    ScreenManager.Instance.interfaceBlock.OpenMap();
    Frames(5);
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

  /// <summary>
  /// Takes the find up: pressed and held over it until the press turns into a drag (FindDrag's mouse
  /// handlers, as the engine calls them).
  /// </summary>
  private static void Lift(Find find) {
    find.gameObject.SendMessage("OnMouseDown");
    for (int i = 0; i < 12; i++) {
      find.gameObject.SendMessage("OnMouseOver");
      Frames(1);
    }
  }

  /// <summary>
  /// Drags the find onto the cell: the engine stand-in has no physics, so the drop hands the find to the
  /// cell as FindDrag's ray does when it meets one (CellsManager.FindIsDroppedOnCell).
  /// </summary>
  public static void Drag(Find find, Component cell) {
    Lift(find);
    CellsManager.Instance.FindIsDroppedOnCell(find, cell.GetComponent<ICellController>());
    Frames(1);
  }

  /// <summary>Drags the find and lets it go where its ray meets no cell.</summary>
  public static void DropOnNothing(Find find) {
    Lift(find);
    find.gameObject.SendMessage("OnMouseUp");
    Frames(1);
  }

  /// <summary>Finds that the player has brought to the village, lying in its cells.</summary>
  public static void Stock(params FindKinds[] kinds) {
    int n = 0;
    foreach (FindKinds kind in kinds) {
      while (ScreenManager.Instance.interfaceBlock.cells.GetCells()[n].GetFind() != null) n++;
      ScreenManager.Instance.interfaceBlock.cells.CreateFind(kind, n);
    }
  }

  public static Find InVillage(FindKinds kind) {
    CellController cell = ScreenManager.Instance.interfaceBlock.cells.GetCells().FirstOrDefault(c => c.GetFind() != null && c.GetFind().kind == kind);
    return cell == null ? null : cell.GetFind();
  }

  public static CellController FreeVillageCell() {
    return ScreenManager.Instance.interfaceBlock.cells.GetCells().First(c => c.IsFree());
  }

  /// <summary>A short tap on the find: pressed and released at once (its menu opens).</summary>
  public static void Tap(Find find) {
    find.gameObject.SendMessage("OnMouseDown");
    find.gameObject.SendMessage("OnMouseUp");
    Frames(1);
  }

  /// <summary>Closes the messages and the donation offer that the game shows, as the player taps them away.</summary>
  public static void CloseMessages() {
    ModalDialog modal = Find<ModalDialog>();
    for (int i = 0; i < 10 && modal.IsOpened(); i++) {
      modal.Close();
      Frames(2);
    }
    if (DonateManager.Instance.isActiveDialog) Find<DonateDialog>().Close();
    for (int i = 0; i < 20 && DonateManager.Instance.isActiveDialog; i++) Frames(5);
  }

  /// <summary>Taps the open scene dialog on to its end, waits for what follows it and closes the messages.</summary>
  public static void ReadDialog(bool closeMessages = true) {
    for (int i = 0; i < 60 && DialogManager.Instance.isActiveDialog; i++) {
      Find<SceneDialogView>().ShowNextMessage();
      Frames(2);
    }
    Assert.False(DialogManager.Instance.isActiveDialog, "the dialog did not end");
    Frames(60);
    if (closeMessages) CloseMessages();
  }

  /// <summary>
  /// Ends the turn with the clock, confirming while trolls can still move, and waits until the enemies' turn
  /// has ended and the moon is at rest.
  /// </summary>
  public static void EndTurn() {
    CloseMessages();
    ClockView clock = ScreenManager.Instance.interfaceBlock.GetClock();
    clock.OnMouseUp();
    ModalDialog modal = Find<ModalDialog>();
    if (modal.IsOpened()) modal.Accept();
    Assert.False(GameManager.Instance.IsPlayerTurn(), "the clock did not end the turn");
    Assert.True(Program.RunUntil(() => GameManager.Instance.gameState != GameStates.EnemyTurn && !clock.isMove), "the enemies' turn did not end");
  }

  /// <summary>The troll's slot on the map's panel.</summary>
  public static TrollPanelTroll Slot(ITroll troll) {
    return ScreenManager.Instance.mapScreen.GetComponentsInChildren<TrollPanelTroll>(true).First(t => t.GetTroll() == troll);
  }

  /// <summary>The map opened and the troll selected on its panel, as the player presses its slot.</summary>
  public static ITroll Select(TrollTypes type) {
    ScreenManager.Instance.interfaceBlock.OpenMap();
    Frames(5);
    ITroll troll = TrollsManager.Instance.GetTroll(type);
    Slot(troll).OnMouseDown();
    Frames(5);
    return troll;
  }

  /// <summary>From the village, a touch on the building (its touch area shows only while it is on).</summary>
  public static T Open<T>(BuildingTypes type) where T : BuildingScreenDialog {
    CloseMessages();
    ScreenManager.Instance.interfaceBlock.OpenVillage();
    Frames(2);
    BuildingTouch touch = WorldManager.Instance.village.GetBuilding(type).GetComponentInChildren<BuildingTouch>();
    Assert.True(touch != null, type + " can't be touched");
    touch.OnMouseUp();
    Frames(2);
    Assert.IsAssignableFrom<T>(ScreenManager.Instance.currentScreen);
    return (T)ScreenManager.Instance.currentScreen;
  }

  /// <summary>An enemy put on the sector by the walkers manager, and the sector's view updated.</summary>
  public static Enemy PutEnemy(Sector sector, EnemyKinds kind) {
    MapManager.Instance.walkersManager.CreateEnemy(sector, kind);
    sector.UpdateView();
    return sector.walkPlace.GetEnemy();
  }

  /// <summary>The icon of that action shown on the sector, or null.</summary>
  public static ActionView Icon<T>(Sector sector) where T : IAction {
    return sector.view.GetComponentsInChildren<ActionView>(false).FirstOrDefault(v => v.action is T);
  }

  /// <summary>A tap on the icon, as the map's touch hands it on, then frames.</summary>
  public static void Tap(ActionView icon, int frames = 60) {
    icon.GetComponent<TouchProcessor>().OnTouch();
    Frames(frames);
  }

  /// <summary>What the platform's game service was sent.</summary>
  public static string[] Uploads() {
    return ((StoreServicesGP)ServicesManager.Instance.GetManager()).service.unlockedAchievements.ToArray();
  }

  /// <summary>Fails with what the game logged if anything went wrong in a frame.</summary>
  public static void NoErrors() {
    Assert.True(EngineHost.errors.Count == 0, string.Join("\n", EngineHost.errors));
  }
}
