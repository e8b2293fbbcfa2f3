using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
  /// <summary>Plays the open scene dialog to its end with its next button, as the player taps it.</summary>
  static void PlayDialogThrough() {
    for (int k = 0; k < 60 && DialogManager.Instance.isActiveDialog; k++) {
      Play.Find<SceneDialogView>().ShowNextMessage();
      Play.Frames(1);
    }
    Assert.False(DialogManager.Instance.isActiveDialog, "the dialog did not end");
    Play.Frames(55);
  }

  /// <summary>Ends the turn with the clock, as the player does, and waits for the player's next turn.</summary>
  static void EndTurn() {
    Play.Find<ClockView>().OnMouseUp();
    // The player confirms ending the turn while trolls can still move.
    if (Play.Find<ModalDialog>().IsOpened()) Play.Find<ModalDialog>().Accept();
    Assert.False(GameManager.Instance.IsPlayerTurn());
    for (int k = 0; k < 100 && GameManager.Instance.gameState == GameStates.EnemyTurn; k++) Play.Frames(10);
    Assert.True(GameManager.Instance.gameState != GameStates.EnemyTurn, "the enemies' turn did not end");
    for (int k = 0; k < 100 && Play.Find<ClockView>().isMove; k++) Play.Frames(10);
  }

  /// <summary>Closes the windows the player closes before going on: a message, the donation offer.</summary>
  static void CloseWindows() {
    for (int k = 0; k < 10 && Play.Find<ModalDialog>().IsOpened(); k++) Play.Find<ModalDialog>().Close();
    if (DonateManager.Instance.isActiveDialog) Play.Find<DonateDialog>().Close();
    for (int k = 0; k < 20 && DonateManager.Instance.isActiveDialog; k++) Play.Frames(5);
  }

  /// <summary>Enters a level through the game's own setup of it and goes to the village, where its dialog opens.</summary>
  static void EnterLevel(int num) {
    LevelManager.Instance.SetupLevel(num);
    ScreenManager.Instance.interfaceBlock.OpenMap();
    ScreenManager.Instance.interfaceBlock.OpenVillage();
  }

  [Fact]
  public void TheFirstDialogOpensByItselfPlaysThroughAndItsScriptsAct() {
    Play.Start();
    Play.NewGame();
    Village village = WorldManager.Instance.village;
    Assert.True(DialogManager.Instance.isActiveDialog);
    Assert.Equal(GameStates.SceneDialog, GameManager.Instance.gameState);
    Assert.False(village.GetBuilding(BuildingTypes.SCOUTS).buildingView.IsAvTrollAtHomeMarker());

    PlayDialogThrough();

    Assert.True(village.GetBuilding(BuildingTypes.FINDERS).buildingView.IsAvTrollAtHomeMarker());
    Assert.True(village.GetBuilding(BuildingTypes.SCOUTS).buildingView.IsAvTrollAtHomeMarker());
    Assert.True(village.GetBuilding(BuildingTypes.BARRACKS).buildingView.IsAvTrollAtHomeMarker());
    Assert.True(((GameObject)SceneFiller.Get(ScreenManager.Instance.interfaceBlock, "attentionMap")).activeSelf);
    Assert.True(LevelManager.Instance.curLevel.isDialogShowed);
    Assert.Equal(GameStates.PlayerTurn, GameManager.Instance.gameState);
    Assert.True(Play.Find<ModalDialog>().IsOpened(), "the task is not shown");
    Assert.Null(Play.Find<SceneDialogView>());
    Play.NoErrors();
  }

  [Fact]
  public void EveryLevelSetsUpItsMapAndPlaysItsDialogWhereItsSetupSays() {
    Play.Start();
    Play.NewGame();
    InterfaceBlock ui = ScreenManager.Instance.interfaceBlock;
    for (int i = 0; i < 34; i++) {
      CloseWindows();
      ui.OpenMap();
      LevelManager.Instance.SetupLevel(i);
      Level level = LevelManager.Instance.curLevel;
      Assert.Equal(i, level.num);
      foreach (Sector s in MapManager.Instance.sectorsStructure.GetAllSectors()) {
        Assert.Equal(level.GetResourcesProbs(s.surface.surfaceType).Length / 2, s.resourceSpawn.availableResources.Count);
      }
      bool auto = level.dialog != null && level.IsNeedToAutoOpenDialog();
      ui.OpenVillage();
      Assert.True(auto == DialogManager.Instance.isActiveDialog, "level " + i + ": the dialog opened against its setup");
      if (level.dialog != null) {
        ui.OpenSceneDialog();
        Assert.True(DialogManager.Instance.isActiveDialog, "level " + i + ": the scene dialog button did not open it");
        PlayDialogThrough();
        Assert.True(level.isDialogShowed);
      }
      Assert.True(EngineHost.errors.Count == 0, "level " + i + ": " + string.Join("\n", EngineHost.errors));
    }
  }

  [Fact]
  public void ReachingALevelsTargetByPlayingSetsUpTheNextLevel() {
    Play.Start();
    Play.NewGame();
    PlayDialogThrough();
    CloseWindows();
    // Level 24: hold out one turn after its dialog.
    EnterLevel(23);
    PlayDialogThrough();
    CloseWindows();

    EndTurn();

    Level next = LevelManager.Instance.curLevel;
    Assert.Equal(24, next.num);
    Assert.True(DialogManager.Instance.isActiveDialog, "the next level's dialog did not open by itself");
    Assert.False(WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).isOn);
    Assert.True(next.IsAvEvent(MapEventTypes.Trap));
    EnemiesWalkersManager enemies = MapManager.Instance.walkersManager.GetEnemyManager();
    int dens = enemies.GetDensCount(), walkers = enemies.GetEnemiesCount();
    PlayDialogThrough();
    Assert.True(WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).isOn);
    Assert.Equal(dens + 2, enemies.GetDensCount());
    Assert.Equal(walkers + 4, enemies.GetEnemiesCount());
    Play.NoErrors();
  }

  [Fact]
  public void APaidLevelsTargetWaitsForThePurchase() {
    Play.Start();
    Play.NewGame();
    PlayDialogThrough();
    CloseWindows();
    EnterLevel(10);
    PlayDialogThrough();
    Assert.True(DonateManager.Instance.isActiveDialog, "the paid level did not offer the purchase");
    CloseWindows();
    EndTurn();
    Assert.Equal(10, LevelManager.Instance.curLevel.num);
    try {
      PurchaseManager.MarkBoughtForTest(DonateKeysGP.premium);
      CloseWindows();
      EndTurn();
      Assert.Equal(11, LevelManager.Instance.curLevel.num);
    } finally {
      PurchaseManager.ClearBoughtForTest();
    }
    Play.NoErrors();
  }

  [Fact]
  public void TheLastLevelsDialogEndsTheGameWithTheTitles() {
    Play.Start();
    Play.NewGame();
    PlayDialogThrough();
    CloseWindows();
    EnterLevel(32);
    Assert.True(DialogManager.Instance.isActiveDialog);
    // The dialog's skip button.
    Play.Find<SceneDialogView>().Close();
    Play.Frames(100);

    TitlesView titles = Play.Find<TitlesView>();
    Assert.NotNull(titles);
    Assert.True(titles.gameObject.activeInHierarchy);
    Assert.False(GameManager.Instance.isActiveGame);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);

    titles.Close();
    Play.Frames(60);
    Assert.Same(ScreenManager.Instance.mainMenuScreen, ScreenManager.Instance.currentScreen);
    Assert.Null(Play.Find<TitlesView>());
    Play.NoErrors();
  }

  [Fact]
  public void AnEnemyCaughtInATrapReachesTheTrapLevelsTarget() {
    string data = Play.Start();
    Play.NewGame();
    PlayDialogThrough();
    CloseWindows();
    EnterLevel(24);
    PlayDialogThrough();
    CloseWindows();
    EndTurn();
    Assert.Equal(24, LevelManager.Instance.curLevel.num);
    // No action in the game sets a trap, so the traps come in with a saved map.
    string save = System.IO.Path.Combine(data, "save.xml");
    XDocument xml = XDocument.Load(save);
    foreach (XAttribute trap in xml.Descendants().Attributes("isTrap")) trap.Value = "true";
    xml.Save(save);

    Play.Start(data);
    ScreenManager.Instance.mainMenuScreen.Continue();
    Play.Frames(10);
    CloseWindows();
    Assert.Equal(24, LevelManager.Instance.curLevel.num);
    EndTurn();

    Assert.Contains(MapManager.Instance.sectorsStructure.GetAllSectors(), s => s.walkPlace != null && !s.walkPlace.isTrap);
    Assert.Equal(25, LevelManager.Instance.curLevel.num);
    Play.NoErrors();
  }
}
