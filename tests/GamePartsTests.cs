/*
 * Plays four game features through the Play helpers, the way a player reaches them. Each test
 * starts a fresh game at a level index with Play.NewGameAt, calls the same handlers that buttons
 * and touches call, and steps frames so the game can react. It then checks the resulting state and
 * ends with Play.NoErrors, which fails if any frame logged an error. Near picks a neighbouring
 * sector for the tests that need one next to a troll or a storm.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Parts of the game that play reaches: the princess's house built, storms in storm weather, a dead
/// troll brought back on Hard from its house, the icons after going into fog onto a friend.
/// </summary>
public class GamePartsTests {

  /// <summary>
  /// Returns the first neighbour that passes the predicate; First throws when none does, so the
  /// test fails right there rather than acting on a wrong sector.
  /// </summary>
  static Sector Near(Sector sector, System.Func<Sector, bool> which) {
    return MapManager.Instance.sectorsStructure.GetNeighbours(sector).First(which);
  }

  [Fact]
  public void ThePrincessHouseIsBuiltFromItsUpgradePageWithItsFinds() {
    Play.NewGameAt(26);
    Building house = WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS);
    Assert.Equal(0, house.GetLevel());
    BuildingPrincessDialog dialog = Play.Open<BuildingPrincessDialog>(BuildingTypes.PRINCESS);
    CellControllerUpgrade[] cells = dialog.GetComponentsInChildren<CellControllerUpgrade>();
    // The princess's upgrade page has three requirement cells, and the loop fills each one in
    // turn.
    Assert.Equal(3, cells.Length);
    InterfaceCells village = ScreenManager.Instance.interfaceBlock.cells;
    for (int i = 0; i < cells.Length; i++) {
      // Creating the required find in village cell i means village cell i always holds what
      // upgrade cell i asks for; the two frames let it appear before it is lifted.
      village.CreateFind(cells[i].requFind, i);
      Play.Frames(2);
      Play.Drag(village.GetCells()[i].GetFind(), cells[i]);
    }
    // The 60 frames give the upgrade time to finish before the house's level and the princess's
    // level are read.
    Play.Frames(60);
    Assert.Equal(1, house.GetLevel());
    Assert.Equal(1, TrollsManager.Instance.princess.parameters.level);
    Play.NoErrors();
  }

  [Fact]
  public void AfterGoingIntoFogOntoAFriendTheTrollsIconsStay() {
    Play.NewGameAt(0);
    ITroll finder = Play.Select(TrollTypes.FINDER);
    // The finder first steps onto a neighbour that shows a Go icon, and the fog neighbour is then
    // looked for around this new sector.
    Play.Tap(Play.Icon<ActionGo>(Near(finder.walker.sector, s => Play.Icon<ActionGo>(s) != null)));
    Sector fog = Near(finder.walker.sector, s => Play.Icon<ActionGoToFog>(s) != null);
    // An occupant is placed in the fog sector before the move, so going into fog lands on an
    // occupied sector.
    MapManager.Instance.walkersManager.CreateEnemy(fog, EnemyKinds.PeasantMale);
    Play.Tap(Play.Icon<ActionGoToFog>(fog), 120);
    // After the move the fog is lifted, the finder stands on some other sector, and at least one
    // of its neighbours still shows a Go icon.
    Assert.False(fog.walkPlace.IsFog());
    Assert.NotSame(fog, finder.walker.sector);
    Assert.Contains(MapManager.Instance.sectorsStructure.GetNeighbours(finder.walker.sector), s => Play.Icon<ActionGo>(s) != null);
    Play.NoErrors();
  }

  [Fact]
  public void InStormWeatherAStormComesShowsBlocksTheWayAndTheSunWandsFireballsWearItDown() {
    Play.NewGameAt(27);
    WeatherManager.Instance.weather.Setup(WeatherTypes.Storm);
    Play.EndTurn();
    // Single requires that the one turn end in storm weather produced exactly one storm sector.
    Sector storm = MapManager.Instance.sectorsStructure.GetAllSectors().Single(s => s.storm.isStorm);
    SectorStormView view = storm.view.GetComponentInChildren<SectorStormView>();
    // SceneFiller.Get reads the view's "prefab" member, which is set while the storm is shown and
    // cleared once the storm is gone.
    Assert.NotNull(SceneFiller.Get(view, "prefab"));
    ITroll princess = TrollsManager.Instance.princess;
    princess.SetupPosition(Near(storm, s => s.walkPlace.walker == null && !s.storm.isStorm));
    princess.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.SunMagigWand));
    // The storm starts with 3 lives, and each fireball takes one off (3, 2, 1). Power is raised by
    // 5 before every cast, and reselecting the princess refreshes the icons. A missing Go icon
    // shows that the storm blocks the way.
    for (int live = 3; live > 0; live--) {
      Assert.Equal(live, storm.storm.live);
      princess.parameters.IncreasePower(5);
      Play.Select(TrollTypes.PRINCESS);
      Assert.Null(Play.Icon<ActionGo>(storm));
      Play.Tap(Play.Icon<ActionFireball>(storm), 200);
    }
    Assert.False(storm.storm.isStorm);
    Assert.Null(SceneFiller.Get(view, "prefab"));
    Play.NoErrors();
  }

  [Fact]
  public void ATrollKilledOnHardComesBackFromItsHouseOneLevelLowerOnceThePlayerAccepts() {
    Play.NewGameAt(2, DifKinds.Hard);
    Building barracks = WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS);
    // The barracks starts at level 2, so resurrecting with a level loss leaves it at 1.
    barracks.SetLevel(2);
    ITroll warrior = TrollsManager.Instance.warrior;
    warrior.parameters.Die();
    Play.Frames(60);
    BuildingLiveHouseDialog dialog = Play.Open<BuildingLiveHouseDialog>(BuildingTypes.BARRACKS);
    Play.CloseMessages();
    BuildingCitizenBlock citizen = dialog.GetComponentInChildren<BuildingCitizenBlock>();
    Assert.True(((UnityEngine.GameObject)SceneFiller.Get(citizen, "dead")).activeSelf);
    Assert.Equal(LangManager.I.S(LocalStrings.LABEL_GriblerIsDeadHard1), ((UnityEngine.UI.Text)SceneFiller.Get(citizen, "dead1")).text);
    // ResurrectWithDelevel only asks for confirmation, so the warrior stays dead until the modal
    // is accepted.
    dialog.ResurrectWithDelevel();
    Assert.True(warrior.parameters.isDead);
    Play.Find<ModalDialog>().Accept();
    Play.Frames(10);
    Assert.False(warrior.parameters.isDead);
    Assert.Equal(1, barracks.GetLevel());
    Assert.Equal(1, warrior.parameters.level);
    Assert.False(((UnityEngine.GameObject)SceneFiller.Get(citizen, "dead")).activeSelf);
    Play.NoErrors();
  }
}
