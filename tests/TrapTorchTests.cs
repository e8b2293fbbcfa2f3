using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The princess's trap and the scout's torch, played from the start: a troll is selected on its panel, the
/// action's icon on a sector's actions panel is tapped, then frames run.
/// </summary>
public class TrapTorchTests {
  /// <summary>The find put in the troll's bag, then the troll selected on its panel.</summary>
  static ITroll Give(TrollTypes type, FindKinds kind) {
    ITroll troll = TrollsManager.Instance.GetTroll(type);
    troll.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(kind));
    troll.UpdateView();
    ScreenManager.Instance.mapScreen.GetComponentsInChildren<TrollPanelTroll>(true).First(t => t.GetTroll() == troll).OnMouseDown();
    Play.Frames(5);
    return troll;
  }

  static List<Sector> Around(Sector sector) {
    return MapManager.Instance.sectorsStructure.GetNeighbours(sector);
  }

  [Fact]
  public void ATrapThePrincessSetsCatchesAnEnemyAndFinishesLevel25() {
    Play.OnMap(24);
    ITroll princess = Give(TrollTypes.PRINCESS, FindKinds.Trap);
    Sector village = princess.walker.sector;

    // A scorpion two sectors off the village in a line: the trap stands on its one way there.
    SurfaceTypes[] ground = { SurfaceTypes.Field, SurfaceTypes.Forest, SurfaceTypes.Desert, SurfaceTypes.Mountains };
    Sector trap = null, lair = null;
    foreach (Sector t in Around(village).Where(s => Play.Icon<ActionTrap>(s) != null && ground.Contains(s.surface.surfaceType))) {
      lair = Around(t).FirstOrDefault(e => e != village && !Around(village).Contains(e) && e.walkPlace.walker == null
        && ground.Contains(e.surface.surfaceType) && Around(e).Count(n => Around(village).Contains(n)) == 1);
      if (lair != null) {
        trap = t;
        break;
      }
    }
    Play.Tap(Play.Icon<ActionTrap>(trap));
    Assert.True(trap.walkPlace.isTrap);
    Assert.True(trap.view.GetComponentInChildren<TrapView>(true).gameObject.activeSelf, "the trap is not shown");
    Assert.False(princess.inventory.HasFind(FindKinds.Trap));
    Assert.Equal(1, princess.parameters.power);

    MapManager.Instance.walkersManager.CreateEnemy(lair, EnemyKinds.Scorpion);
    Play.EndTurn();

    Assert.False(trap.walkPlace.isTrap);
    Assert.Equal(25, LevelManager.Instance.curLevel.num);
    // The catch clip's end event, as the animation sends it: the trap hides and its animation goes.
    TrapView view = trap.view.GetComponentInChildren<TrapView>(true);
    view.GetComponentInChildren<TrapViewAnimPrefab>(true).OnCatchFinished();
    Play.Frames(1);
    Assert.False(view.gameObject.activeSelf);
    Assert.Equal(0, view.transform.childCount);
    Play.NoErrors();
  }

  [Fact]
  public void ATorchLitOnTheScoutsSectorClearsTheFogAround() {
    Play.OnMap(0);
    ITroll scout = Give(TrollTypes.SCOUT, FindKinds.Torch);
    Assert.Null(Play.Icon<ActionTorch>(scout.walker.sector));
    Sector at = Around(scout.walker.sector).First(s => Play.Icon<ActionGo>(s) != null && Around(s).Any(n => n.walkPlace.IsFog()));
    Play.Tap(Play.Icon<ActionGo>(at));
    int power = scout.parameters.power;
    Play.Tap(Play.Icon<ActionTorch>(at));
    at.view.GetComponentsInChildren<SectorTorchSelectTorch>().First(b => b.name == "Torch").OnClick();
    Play.Frames(60);

    Assert.Equal(FindKinds.Torch, at.walkPlace.torch);
    Assert.DoesNotContain(Around(at), s => s.walkPlace.IsFog());
    Assert.False(scout.inventory.HasFind(FindKinds.Torch));
    Assert.Equal(power - 1, scout.parameters.power);
    Play.NoErrors();
  }
}
