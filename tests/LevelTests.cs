using UnityEngine;
using Xunit;

public class LevelTests {
  /// <summary>Enters a level through the game's own setup of it and goes to the village, where its dialog opens.</summary>
  static void VillageOnLevel(int num) {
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

    Play.ReadDialog(false);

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
  public void EveryLevelIsSetUpAndPlaysItsDialogWhereItsSetupSays() {
    Play.Start();
    Play.NewGame();
    InterfaceBlock ui = ScreenManager.Instance.interfaceBlock;
    for (int i = 0; i < 34; i++) {
      ui.OpenMap();
      LevelManager.Instance.SetupLevel(i);
      Level level = LevelManager.Instance.curLevel;
      Assert.Equal(i, level.num);
      bool auto = level.dialog != null && level.IsNeedToAutoOpenDialog();
      ui.OpenVillage();
      Assert.True(auto == DialogManager.Instance.isActiveDialog, "level " + i + ": the dialog opened against its setup");
      if (level.dialog != null) {
        ui.OpenSceneDialog();
        Assert.True(DialogManager.Instance.isActiveDialog, "level " + i + ": the scene dialog button did not open it");
        Play.ReadDialog();
        Assert.True(level.isDialogShowed);
      }
      Assert.True(EngineHost.errors.Count == 0, "level " + i + ": " + string.Join("\n", EngineHost.errors));
    }
  }

  [Fact]
  public void ReachingALevelsTargetByPlayingSetsUpTheNextLevel() {
    // Level 24: hold out one turn after its dialog.
    Play.NewGameAt(23);

    Play.EndTurn();

    Level next = LevelManager.Instance.curLevel;
    Assert.Equal(24, next.num);
    Assert.True(DialogManager.Instance.isActiveDialog, "the next level's dialog did not open by itself");
    Assert.False(WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).isOn);
    Assert.True(next.IsAvEvent(MapEventTypes.Trap));
    EnemiesWalkersManager enemies = MapManager.Instance.walkersManager.GetEnemyManager();
    int dens = enemies.GetDensCount(), walkers = enemies.GetEnemiesCount();
    Play.ReadDialog();
    Assert.True(WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).isOn);
    Assert.Equal(dens + 2, enemies.GetDensCount());
    Assert.Equal(walkers + 4, enemies.GetEnemiesCount());
    Play.NoErrors();
  }

  [Fact]
  public void APaidLevelsTargetWaitsForThePurchase() {
    Play.NewGameAt(0);
    VillageOnLevel(10);
    Play.ReadDialog(false);
    Assert.True(DonateManager.Instance.isActiveDialog, "the paid level did not offer the purchase");
    Play.EndTurn();
    Assert.Equal(10, LevelManager.Instance.curLevel.num);
    try {
      PurchaseManager.MarkBoughtForTest(DonateKeysGP.premium);
      Play.EndTurn();
      Assert.Equal(11, LevelManager.Instance.curLevel.num);
    } finally {
      PurchaseManager.ClearBoughtForTest();
    }
    Play.NoErrors();
  }

  [Fact]
  public void TheLastLevelsDialogEndsTheGameWithTheTitles() {
    Play.NewGameAt(0);
    VillageOnLevel(32);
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
}
