/*
 * Starts the game and checks that every IManager under MainScene.managers, inactive ones included,
 * is loaded with the main menu shown. It also checks that a new Easy game opens the village on
 * level 0 and writes save.xml into the directory that Play.Start returns.
 */
using UnityEngine;
using Xunit;

public class StartTests {
  [Fact]
  public void StartInitialisesEveryManagerAndOpensTheMainMenu() {
    Play.Start();
    foreach (IManager manager in MainScene.managers.GetComponentsInChildren<IManager>(true)) {
      // The manager's type name is the failure message, so a failed run names the manager that did
      // not load.
      Assert.True(manager.isloaded, manager.GetType().Name);
    }
    Assert.Same(ScreenManager.Instance.mainMenuScreen, ScreenManager.Instance.currentScreen);
    Assert.False(GameManager.Instance.isActiveGame);
    Play.NoErrors();
  }

  [Fact]
  public void NewGameSetsUpTheFirstLevelAndSaves() {
    string data = Play.Start();
    Play.NewGame(DifKinds.Easy);
    Assert.True(GameManager.Instance.isActiveGame);
    Assert.Equal(DifKinds.Easy, DifficultManager.Instance.difLevel.difLevel);
    Assert.Equal(0, LevelManager.Instance.curLevel.num);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Assert.True(System.IO.File.Exists(System.IO.Path.Combine(data, "save.xml")));
    Play.NoErrors();
  }
}
