using System.Linq;
using Xunit;

/// <summary>
/// Taming, played from the start: a troll with a fish is selected on its panel, the Tame icon on the
/// sector of a creature next to it is tapped, then frames run.
/// </summary>
public class TameTests {
  static void ReadDialog() {
    for (int i = 0; i < 60 && DialogManager.Instance.isActiveDialog; i++) {
      Play.Find<SceneDialogView>().ShowNextMessage();
      Play.Frames(20);
    }
    Play.Frames(60);
    ModalDialog modal = Play.Find<ModalDialog>();
    for (int i = 0; i < 10 && modal.IsOpened(); i++) {
      modal.Close();
      Play.Frames(2);
    }
  }

  static ActionView Icon<T>(Sector sector) where T : IAction {
    return sector.view.GetComponentsInChildren<ActionView>(false).FirstOrDefault(v => v.action is T);
  }

  static string[] Uploads() {
    return ((StoreServicesGP)ServicesManager.Instance.GetManager()).service.unlockedAchievements.ToArray();
  }

  [Fact]
  public void AWarriorWithAFishTamesAScorpionAndFinishesLevel6() {
    Play.Start();
    Play.NewGame();
    ReadDialog();
    LevelManager.Instance.SetupLevel(5);
    ScreenManager.Instance.interfaceBlock.ShowCurrentDialog();
    ReadDialog();
    ScreenManager.Instance.interfaceBlock.OpenMap();
    Play.Frames(5);

    ITroll warrior = TrollsManager.Instance.GetTroll(TrollTypes.WARRIOR);
    Sector lair = MapManager.Instance.sectorsStructure.GetNeighbours(warrior.walker.sector)
      .First(s => !s.walkPlace.IsFog() && s.walkPlace.walker == null && s.surface.surfaceType != SurfaceTypes.Village
        && s.surface.surfaceType != SurfaceTypes.River);
    MapManager.Instance.walkersManager.CreateEnemy(lair, EnemyKinds.Scorpion);
    lair.UpdateView();
    Enemy scorpion = lair.walkPlace.GetEnemy();
    warrior.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.Fish));
    warrior.UpdateView();
    ScreenManager.Instance.mapScreen.GetComponentsInChildren<TrollPanelTroll>(true).First(t => t.GetTroll() == warrior).OnMouseDown();
    Play.Frames(5);

    Icon<ActionTame>(lair).GetComponent<TouchProcessor>().OnTouch();
    Play.Frames(60);

    Assert.True(scorpion.properties.isSlave);
    Assert.Same(warrior, scorpion.properties.master);
    Assert.False(warrior.inventory.HasFind(FindKinds.Fish));
    Assert.Equal(6, LevelManager.Instance.curLevel.num);
    Assert.Contains("ACHIEVEMENT_ID_CLEVER", Uploads());
    Play.NoErrors();
  }
}
