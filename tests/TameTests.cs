using System.Linq;
using Xunit;

/// <summary>
/// Taming, played from the start: a troll with a fish is selected on its panel, the Tame icon on the
/// sector of a creature next to it is tapped, then frames run.
/// </summary>
public class TameTests {
  [Fact]
  public void AWarriorWithAFishTamesAScorpionAndFinishesLevel6() {
    Play.OnMap(5);
    ITroll warrior = TrollsManager.Instance.GetTroll(TrollTypes.WARRIOR);
    Sector lair = MapManager.Instance.sectorsStructure.GetNeighbours(warrior.walker.sector)
      .First(s => !s.walkPlace.IsFog() && s.walkPlace.walker == null && s.surface.surfaceType != SurfaceTypes.Village
        && s.surface.surfaceType != SurfaceTypes.River);
    MapManager.Instance.walkersManager.CreateEnemy(lair, EnemyKinds.Scorpion);
    lair.UpdateView();
    Enemy scorpion = lair.walkPlace.GetEnemy();
    Find fish = FindsManager.Instance.CreateFind(FindKinds.Fish);
    warrior.inventory.AddFindAtFreeCell(fish);
    BuildingLiveHouseDialog barracks = Play.Open<BuildingLiveHouseDialog>(BuildingTypes.BARRACKS);
    Play.CloseMessages();
    Play.Tap(fish);
    barracks.CloseToVillage();
    ScreenManager.Instance.interfaceBlock.OpenMap();
    warrior.UpdateView();
    ScreenManager.Instance.mapScreen.GetComponentsInChildren<TrollPanelTroll>(true).First(t => t.GetTroll() == warrior).OnMouseDown();
    Play.Frames(5);

    Play.Icon<ActionTame>(lair).GetComponent<TouchProcessor>().OnTouch();
    Play.Frames(60);

    Assert.True(scorpion.properties.isSlave);
    Assert.Same(warrior, scorpion.properties.master);
    Assert.False(warrior.inventory.HasFind(FindKinds.Fish));
    Assert.Equal(6, LevelManager.Instance.curLevel.num);
    Assert.Contains("ACHIEVEMENT_ID_CLEVER", Play.Uploads());

    // Tamed, it takes a free ant beside it for an opponent and attacks it in its own turn.
    Play.ReadDialog();
    Sector nest = MapManager.Instance.sectorsStructure.GetNeighbours(lair)
      .First(s => s != null && !s.walkPlace.IsFog() && s.walkPlace.walker == null && s.surface.surfaceType != SurfaceTypes.Village
        && s.surface.surfaceType != SurfaceTypes.River);
    MapManager.Instance.walkersManager.CreateEnemy(nest, EnemyKinds.Ant);
    Enemy ant = nest.walkPlace.GetEnemy();
    int health = ant.properties.health;
    Play.EndTurn();
    Assert.Same(lair, scorpion.walker.sector);
    Assert.True(ant.properties.health < health, "the tamed scorpion did not attack the ant");
    // The fish's open menu was closed, not used up with it: a find is pressed and tapped again.
    ScreenManager.Instance.interfaceBlock.cells.CreateFind(FindKinds.Wood, 0);
    Play.CloseMessages();
    ScreenManager.Instance.interfaceBlock.OpenVillage();
    Play.Tap(ScreenManager.Instance.interfaceBlock.cells.GetCells()[0].GetFind());
    Assert.True(Play.Find<FindMenu>().gameObject.activeInHierarchy);
    Play.NoErrors();
  }
}
