/*
 * Ends turns through the clock's press handler and follows each turn through the enemies' turn and
 * back to the player. It checks enemy moves and their final screen places, the clock's
 * confirmation and its lock while the moon moves, kills, spawning dens, wall breaks, thawing and
 * webs, one enemy of every kind, and scene dialogs. The helpers read the clock, the enemy manager
 * and sector neighbours afresh on each call. PlaceOf is the yardstick for "an enemy's walk has
 * finished": its transform must sit exactly on the place its sector's view gives it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The end of a turn as the player ends it with the clock: the enemies' turn (their AI, moves, attacks,
/// dens), the world's turn, and back to the player's turn; enemies of every kind; scene dialogs.
/// </summary>
public class TurnTests {
  private static ClockView Clock {
    get { return ScreenManager.Instance.interfaceBlock.GetClock(); }
  }

  /// <summary>
  /// Both conditions are needed, because the game state can already report the player's turn while
  /// the moon is still moving, as the clock test below shows.
  /// </summary>
  private static bool IsPlayersTurnAgain() {
    return GameManager.Instance.IsPlayerTurn() && !Clock.isMove;
  }

  private static EnemiesWalkersManager Enemies {
    get { return MapManager.Instance.walkersManager.GetEnemyManager(); }
  }

  private static List<Sector> Around(Sector sector) {
    return MapManager.Instance.sectorsStructure.GetNeighbours(sector);
  }

  private static bool IsFree(Sector s) {
    // Free means that no walker stands there and the sector is not the village. Rivers still count
    // as free, so callers that need walkable ground filter them out.
    return s.walkPlace.walker == null && s.surface.surfaceType != SurfaceTypes.Village;
  }

  /// <summary>Where a walker on the sector stands on the screen.</summary>
  private static Vector3 PlaceOf(Sector sector, IMapWalker walker) {
    return sector.view.GetParentPlaceForWalker(walker).position;
  }

  [Fact]
  public void SeveralTurnsFromTheClockRunTheEnemiesAndGiveTheTurnBack() {
    Play.OnMap(7);
    Assert.NotEmpty(Enemies.GetEnemies());
    int day = WorldManager.Instance.worldTime.daySinceBegin;
    int moves = 0;

    for (int turn = 1; turn <= 3; turn++) {
      // Each enemy's sector before the turn, used to find the enemies that moved.
      Dictionary<Enemy, Sector> before = Enemies.GetEnemies().ToDictionary(e => e, e => e.walker.sector);
      Play.CloseMessages();
      // With trolls still able to move, the press must open a confirmation, and accepting it
      // switches the state to the enemies' turn at once.
      Clock.OnMouseUp();
      ModalDialog confirm = Play.Find<ModalDialog>();
      Assert.True(confirm.IsOpened(), "no confirmation while trolls can still move");
      confirm.Accept();
      Assert.Equal(GameStates.EnemyTurn, GameManager.Instance.gameState);
      // The day advances on acceptance: by turn 3 it must be the starting day + 3.
      Assert.Equal(day + turn, WorldManager.Instance.worldTime.daySinceBegin);
      // Checks up to 300 times with 5 frames between checks, so the turn has up to 1500 frames to
      // come back.
      for (int i = 0; i < 300 && !IsPlayersTurnAgain(); i++) Play.Frames(5);
      Assert.True(IsPlayersTurnAgain(), "turn " + turn + " did not come back to the player");

      // The null check skips enemies destroyed during the turn, using Unity's == on destroyed
      // objects. Each enemy that moved must stand on its new place and no longer on its old one.
      foreach (Enemy e in before.Keys.Where(e => e != null && e.walker.sector != before[e])) {
        Assert.Equal(PlaceOf(e.walker.sector, e.walker), e.transform.position);
        Assert.NotEqual(PlaceOf(before[e], e.walker), e.transform.position);
        moves++;
      }
    }
    Assert.True(moves > 0, "no enemy moved");
    Play.NoErrors();
  }

  [Fact]
  public void TheClockAsksOnlyWhileTrollsCanMoveAndIgnoresPressesUntilTheMoonHasMoved() {
    Play.OnMap(4);
    int day = WorldManager.Instance.worldTime.daySinceBegin;
    Clock.OnMouseUp();
    // The dialog is closed without accepting, so no turn passes and the day stays the same.
    Play.Find<ModalDialog>().Close();
    Assert.True(GameManager.Instance.IsPlayerTurn());
    Assert.Equal(day, WorldManager.Instance.worldTime.daySinceBegin);

    // After this switch, a press ends the turn without any dialog, as the next two asserts
    // require.
    Play.Find<DifficultyLevelDialog>().SwitchCheckGriblerOnTurn();
    Clock.OnMouseUp();
    Assert.False(Play.Find<ModalDialog>().IsOpened());
    Assert.Equal(day + 1, WorldManager.Instance.worldTime.daySinceBegin);
    for (int i = 0; i < 300 && !GameManager.Instance.IsPlayerTurn(); i++) Play.Frames(1);
    Assert.True(Clock.isMove);
    // A press while the moon still moves is ignored, so the day stays at day + 1.
    Clock.OnMouseUp();
    Assert.Equal(day + 1, WorldManager.Instance.worldTime.daySinceBegin);

    // Waits up to 300 frames for the moon to stop. Only then does a press count, which brings the
    // day to day + 2.
    for (int i = 0; i < 300 && Clock.isMove; i++) Play.Frames(1);
    Assert.False(Clock.isMove, "the moon did not stop");
    Clock.OnMouseUp();
    Assert.Equal(day + 2, WorldManager.Instance.worldTime.daySinceBegin);
    Play.NoErrors();
  }

  [Fact]
  public void AnEnemyFromTheDictionaryGoesForATrollOnItsTurnAndKillsIt() {
    Play.OnMap(4);
    Sector village = MapManager.Instance.sectorsStructure.GetCentralSector();
    ITroll finder = TrollsManager.Instance.finder;
    Sector trollAt = Around(village).First(s => IsFree(s) && s.surface.surfaceType != SurfaceTypes.River);
    finder.SetupPosition(trollAt);
    // Two steps away from the troll, out of the village's reach, on ground the spider walks.
    sEnemy stats = Enemies.GetSEnemy(EnemyKinds.Spider);
    // Picks a sector for the spider that is within two steps of the troll but not beside it, is
    // not the troll's own sector, does not touch the village, lies on spider ground, and has a
    // free spider-walkable sector between it and the troll. One move then brings the spider beside
    // the troll. First throws if no sector qualifies.
    Sector spiderAt = MapManager.Instance.sectorsStructure.GetNeighbours(trollAt, 2).First(s => IsFree(s)
      && !Around(trollAt).Contains(s) && s != trollAt && !Around(s).Contains(village)
      && stats.surfaces.Contains(s.surface.surfaceType)
      && Around(s).Any(w => Around(trollAt).Contains(w) && IsFree(w) && stats.surfaces.Contains(w.surface.surfaceType)));
    Enemies.CreateEnemy(spiderAt, EnemyKinds.Spider);
    Enemy spider = spiderAt.walkPlace.GetEnemy();

    Play.EndTurn();

    Assert.Contains(spider.walker.sector, Around(trollAt));
    Assert.Equal(PlaceOf(spider.walker.sector, spider.walker), spider.transform.position);
    Assert.True(finder.parameters.isDead, "the spider did not kill the finder");
    // A killed troll is put back on the village sector, and its map view is searched among all
    // root objects, inactive ones included, to check that it is hidden.
    Assert.Same(village, finder.walker.sector);
    TrollWalkerView view = EngineHost.rootObjects.SelectMany(r => r.GetComponentsInChildren<TrollWalkerView>(true)).Single(v => v.troll == finder);
    Assert.False(view.gameObject.activeSelf, "the dead finder is still shown on the map");
    Assert.False(Play.Find<FightCloud>().gameObject.activeSelf, "the fight cloud stays");
    Play.NoErrors();
  }

  [Fact]
  public void ADenSpawnsItsEnemyBesideItOnTheEnemiesTurn() {
    Play.OnMap(4);
    Den den = Enemies.GetDens().Single();
    Assert.Equal(0, Enemies.GetEnemiesCount());
    // Ends up to 25 turns, stopping as soon as the den has spawned one enemy.
    for (int turn = 0; turn < 25 && Enemies.GetEnemiesCount() == 0; turn++) Play.EndTurn();

    Enemy ant = Enemies.GetEnemies().Single();
    Assert.Equal(den.properties.enemyKind, ant.properties.kind);
    Assert.Contains(ant.walker.sector, Around(den.walker.sector));
    // 100 frames let the spawned ant finish its walk before its position is compared.
    Play.Frames(100);
    Assert.Equal(PlaceOf(ant.walker.sector, ant.walker), ant.transform.position);
    Play.NoErrors();
  }

  [Fact]
  public void AnEnemyAtTheVillageBreaksTheWallAndIsGone() {
    Play.OnMap(4);
    Village village = WorldManager.Instance.village;
    // The wall is raised to level 1 so that there is a wall to break, and it must be back at level
    // 0 after the scorpion's turn.
    village.GetBuilding(BuildingTypes.WALL).SetLevel(1);
    List<SurfaceTypes> ground = Enemies.GetSEnemy(EnemyKinds.Scorpion).surfaces;
    Sector at = Around(MapManager.Instance.sectorsStructure.GetCentralSector()).First(s => IsFree(s) && ground.Contains(s.surface.surfaceType));
    Enemies.CreateEnemy(at, EnemyKinds.Scorpion);
    Enemy scorpion = at.walkPlace.GetEnemy();

    Play.EndTurn();

    Assert.Equal(0, village.GetBuilding(BuildingTypes.WALL).GetLevel());
    Assert.DoesNotContain(scorpion, Enemies.GetEnemies());
    // Relies on Unity's ==, which compares a destroyed object equal to null.
    Assert.True(scorpion == null, "the scorpion is still on the map");
    Assert.True(Play.Find<ModalDialog>().IsOpened(), "the attack is not told");
    Play.NoErrors();
  }

  [Fact]
  public void TheTurnsEndThawsAFrozenTrollAndAWebHoldsOneForItsDays() {
    Play.OnMap(4);
    Sector village = MapManager.Instance.sectorsStructure.GetCentralSector();
    ITroll finder = TrollsManager.Instance.finder;
    ITroll warrior = TrollsManager.Instance.warrior;
    List<Sector> free = Around(village).Where(IsFree).ToList();
    // The finder takes the first free neighbour and the warrior the last one, so they get
    // different sectors when at least two neighbours are free.
    finder.SetupPosition(free[0]);
    warrior.SetupPosition(free[free.Count - 1]);
    finder.parameters.Froze();
    warrior.parameters.Web();

    Play.EndTurn();
    Assert.False(finder.parameters.isFrozen);
    // With dayTrollInWeb = 3, the web must still hold after turns 1 and 2 and be gone after turn
    // 3: one turn ended before the loop plus two inside it.
    for (int day = 1; day < Settings.dayTrollInWeb; day++) {
      Assert.True(warrior.parameters.isWeb, "the web let go after " + day + " days");
      Play.EndTurn();
    }
    Assert.False(warrior.parameters.isWeb);
    Play.NoErrors();
  }

  [Fact]
  public void AnEnemyOfEveryKindStandsOnTheMapAndTakesItsTurn() {
    Play.OnMap(4);
    // Only sectors at radius 3 or more are used, which keeps the enemies away from the village.
    List<Sector> free = MapManager.Instance.sectorsStructure.GetAllSectors().Where(s => IsFree(s) && s.position.radius >= 3).ToList();
    int n = 0;
    foreach (EnemyKinds kind in Enum.GetValues(typeof(EnemyKinds))) {
      if (kind == EnemyKinds.None) continue;
      // Every second free sector is used, so the list needs at least 2n - 1 sectors for n kinds.
      Sector at = free[n * 2];
      n++;
      Enemies.CreateEnemy(at, kind);
      Enemy enemy = at.walkPlace.GetEnemy();
      Assert.True(enemy.gameObject.activeInHierarchy, kind + " is not shown");
      Assert.Equal(PlaceOf(at, enemy.walker), enemy.transform.position);
      // These kinds are only checked for being shown in place; they are not checked as opponents
      // of the warrior.
      bool peaceful = kind == EnemyKinds.PeasantMale || kind == EnemyKinds.PeasantFemale || kind == EnemyKinds.Trader || kind == EnemyKinds.WizardEvil;
      if (!peaceful) Assert.True(TrollsManager.Instance.warrior.walker.IsOpponentForWalker(enemy.walker), kind + " can't be fought");
    }
    Assert.Equal(n, Enemies.GetEnemiesCount());

    Play.EndTurn();
    Play.NoErrors();
  }

  [Fact]
  public void ASceneDialogOpensFromItsPrefabAndHoldsTheTurnUntilItEnds() {
    Play.OnMap(4);
    SceneDialog dialog = LevelManager.Instance.GetCurrentDialog();
    // Reset makes GetNextMessage return the dialog's first message, whose text must be shown once
    // the view opens.
    dialog.Reset();
    SceneDialogMessage first = dialog.GetNextMessage();
    int day = WorldManager.Instance.worldTime.daySinceBegin;

    ScreenManager.Instance.interfaceBlock.OpenSceneDialog();
    Play.Frames(30);
    SceneDialogView view = Play.Find<SceneDialogView>();
    Assert.True(view.gameObject.activeInHierarchy);
    Assert.Same(ScreenManager.Instance.interfaceBlock, view.GetComponentInParent<InterfaceBlock>());
    Assert.Contains(view.GetComponentsInChildren<UnityEngine.UI.Text>(true), t => t.text == first.Message && t.gameObject.activeInHierarchy);
    Assert.Equal(GameStates.SceneDialog, GameManager.Instance.gameState);
    // While the dialog holds the game in the SceneDialog state, a clock press does not advance the
    // day.
    Clock.OnMouseUp();
    Assert.Equal(day, WorldManager.Instance.worldTime.daySinceBegin);

    Play.ReadDialog();
    Assert.Null(Play.Find<SceneDialogView>());
    Assert.True(GameManager.Instance.IsPlayerTurn());
    Play.EndTurn();
    Assert.Equal(day + 1, WorldManager.Instance.worldTime.daySinceBegin);
    Play.NoErrors();
  }
}
