/*
 * Plays the map from the start and checks that the scene's pieces answer the player. The tests
 * cover taps on trolls, finds, enemies and dens, the house buttons, a double tap on an action
 * icon, the timing of a troll's message bubble, the camera shake in a fight, the swipe's limits at
 * the map's edges, and the back key. Each test reaches the map through Play.OnMap and ends with
 * Play.NoErrors. Tap and TapMessage call the object's TouchProcessor directly and then let frames
 * pass, so the result can be read the way a real touch would leave it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The scene's joins that a player's taps, the trolls' messages and the camera need, played from the start:
/// a tap is the TouchProcessor that the map's touch hands it to, a swipe and a key are what the host's mouse
/// and keyboard give.
/// </summary>
public class SceneJoinsTests {

  /// <summary>
  /// Calls OnTouch on the component's own TouchProcessor, then lets two frames pass before the
  /// caller asserts. The component must carry a TouchProcessor; otherwise GetComponent returns null
  /// and the call throws.
  /// </summary>
  static void Tap(Component on) {
    on.GetComponent<TouchProcessor>().OnTouch();
    Play.Frames(2);
  }

  /// <summary>The heading of the message that the tap opens; the message is closed again.</summary>
  static string TapMessage(Component on) {
    Tap(on);
    // Reads the dialog's non-public "header" field through SceneFiller.Get, and the cast needs
    // that field to be a UI Text.
    string header = ((UnityEngine.UI.Text)SceneFiller.Get(Play.Find<ModalDialog>(), "header")).text;
    // The message is closed so that the next TapMessage call finds a dialog that this tap opened,
    // and not one left over from before.
    Play.CloseMessages();
    return header;
  }

  [Fact]
  public void ATapOnATrollsFigureSelectsIt() {
    Play.OnMap();
    // Only the selected troll stands in the village: the scout walks out, then the finder is selected.
    ITroll scout = TrollsManager.Instance.scout;
    Play.Slot(scout).OnMouseDown();
    Play.Frames(5);
    // Maps each neighbour of the scout's sector to its Go icon, which is null where there is none,
    // and taps the first icon that exists, so the scout leaves the village.
    Play.Tap(MapManager.Instance.sectorsStructure.GetNeighbours(scout.walker.sector).Select(s => Play.Icon<ActionGo>(s)).First(i => i != null));
    Play.Slot(TrollsManager.Instance.finder).OnMouseDown();
    Play.Frames(5);
    // The scout is not selected before the tap, so the next assert shows that the tap alone
    // selected it.
    Assert.False(scout.walker.isSelected);
    Tap(scout.walker.GetView());
    Assert.True(scout.walker.isSelected);
    Play.NoErrors();
  }

  [Fact]
  public void ATapOnAFindAnEnemyADenOrAFrozenEnemyTellsOfIt() {
    Play.OnMap();
    // Only empty neighbours of the central sector are kept, and the test uses three of them: a
    // find, an enemy and a den.
    Sector[] near = MapManager.Instance.sectorsStructure.GetNeighbours(MapManager.Instance.sectorsStructure.GetCentralSector())
      .Where(s => s.walkPlace.walker == null).ToArray();
    near[0].resource.SetFindKind(FindKinds.Rope);
    MapManager.Instance.walkersManager.CreateEnemy(near[1], EnemyKinds.Spider);
    MapManager.Instance.walkersManager.CreateDen(near[2], EnemyKinds.Spider);
    Enemy spider = near[1].walkPlace.GetEnemy();
    // Stopping the spider and refreshing its view sets up the frozen view, which the last tap
    // finds even while inactive because of the true argument.
    spider.properties.Stop();
    spider.UpdateView();
    EnemiesWalkersManager enemies = MapManager.Instance.walkersManager.GetEnemyManager();

    Assert.Equal(FindsManager.Instance.dictionary.GetSFind(FindKinds.Rope).fName, TapMessage(near[0].view));
    Assert.Equal(enemies.GetSEnemy(EnemyKinds.Spider).Name, TapMessage(spider));
    Assert.Equal(enemies.GetSDen(EnemyKinds.Spider).Name, TapMessage(near[2].view.GetComponentInChildren<Den>()));
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_EnemyFrozen_h), TapMessage(spider.GetComponentInChildren<EnemyViewFrozen>(true)));
    Play.NoErrors();
  }

  [Fact]
  public void EachHouseButtonOpensItsOwnTrollsHouse() {
    Play.OnMap();
    // Each troll's house button has to open a screen whose "building" field is that same troll's
    // building, so no two buttons may lead to the same house.
    foreach (ITroll troll in new ITroll[] { TrollsManager.Instance.finder, TrollsManager.Instance.warrior, TrollsManager.Instance.scout }) {
      Play.Slot(troll).OpenHouse();
      Play.Frames(2);
      Assert.Same(troll.building, SceneFiller.Get(ScreenManager.Instance.currentScreen, "building"));
    }
    Play.NoErrors();
  }

  /// <summary>A second tap on the Bomb icon while it swings throws no second bomb.</summary>
  [Fact]
  public void ADoubleTapOnAnActionsIconRunsItOnce() {
    Play.OnMap();
    ITroll finder = TrollsManager.Instance.finder;
    Sector lair = MapManager.Instance.sectorsStructure.GetNeighbours(finder.walker.sector).First(s => s.walkPlace.walker == null);
    // A Winterella on a free neighbouring sector gives the Bomb icon a target. Two bombs are in
    // the bag, so a second throw would be possible if the second tap ran.
    Play.PutEnemy(lair, EnemyKinds.Winterella);
    finder.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.QuartzBomb));
    finder.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.QuartzBomb));
    Play.Select(TrollTypes.FINDER);
    // Power is read after selection. Only one point may be spent over the 300 frames, which is the
    // cost of a single throw.
    int power = finder.parameters.power;
    ActionView bomb = Play.Icon<ActionBomb>(lair);
    Tap(bomb);
    Tap(bomb);
    Play.Frames(300);
    Assert.True(finder.inventory.HasFind(FindKinds.QuartzBomb), "both bombs are spent");
    Assert.Equal(power - 1, finder.parameters.power);
    Play.NoErrors();
  }

  [Fact]
  public void ATrollsMessageStaysUpForItsTime() {
    Play.OnMap();
    ITroll finder = TrollsManager.Instance.finder;
    Play.Slot(finder).OnMouseDown();
    InterfaceCells cells = Play.Find<InterfaceCells>();
    // Index of the first free village cell, where the cowberry is made before it is dragged onto
    // the finder's portrait.
    int free = cells.GetCells().FindIndex(c => c.IsFree());
    cells.CreateFind(FindKinds.Cowberry, free);
    GameObject bubble = ((Component)SceneFiller.Get(Play.Slot(finder).GetComponentInChildren<BuildingCitizenMessageView>(), "bgImage")).gameObject;
    Play.Drag(cells.GetCells()[free].GetFind(), Play.Slot(finder).GetComponent<CellControllerTroll>());
    // The bubble is still shown after 140 frames and hidden by 180, so the message's time lies
    // between those counts.
    Play.Frames(140);
    Assert.True(bubble.activeSelf);
    Play.Frames(40);
    Assert.False(bubble.activeSelf);
    Play.NoErrors();
  }

  [Fact]
  public void AFightShakesTheCameraAndTheShakeEnds() {
    Play.OnMap();
    ITroll warrior = TrollsManager.Instance.warrior;
    Sector lair = MapManager.Instance.sectorsStructure.GetNeighbours(warrior.walker.sector).First(s => s.walkPlace.walker == null);
    MapManager.Instance.walkersManager.CreateEnemy(lair, EnemyKinds.Spider);
    lair.UpdateView();
    Play.Slot(warrior).OnMouseDown();
    Play.Frames(5);
    Transform camera = Camera.main.transform;
    Vector3 rest = camera.localPosition;
    Play.Tap(Play.Icon<ActionAttack>(lair), 0);
    // Keeps the largest distance from the rest position over 100 frames. The shake must pass 0.2
    // units at some point and still end exactly at rest.
    float most = 0;
    for (int i = 0; i < 100; i++) {
      Play.Frames(1);
      most = System.Math.Max(most, Vector3.Distance(rest, camera.localPosition));
    }
    Assert.True(most > 0.2f);
    Assert.Equal(rest, camera.localPosition);
    Play.NoErrors();
  }

  [Fact]
  public void ASwipeMovesTheCameraUpToTheMapsEdges() {
    Play.OnMap();
    SwipeController swipe = Play.Find<SwipeController>();
    // The press at (640, 360) and the drag to the screen's origin pull the view toward the lower
    // left, which is far enough to push the camera to the top right limit.
    EngineHost.mousePosition = new Vector3(640, 360, 0);
    swipe.OnMouseDown();
    EngineHost.mousePosition = Vector3.zero;
    swipe.OnMouseDrag();
    swipe.OnMouseUp();
    Camera camera = Camera.main;
    SectorView[] map = MapManager.Instance.sectorsStructure.GetAllSectors().Select(s => s.view).ToArray();
    // The camera's right edge, x + orthographicSize * aspect, must match the rightmost sector
    // background's edge to three decimal places. The next assert does the same for the top edge
    // with y + orthographicSize.
    Assert.Equal(map.Max(v => v.transform.position.x + v.GetBG().GetWidth() / 2), camera.transform.position.x + camera.orthographicSize * camera.aspect, 3);
    Assert.Equal(map.Max(v => v.transform.position.y + v.GetBG().GetHeight() / 2), camera.transform.position.y + camera.orthographicSize, 3);
    Play.NoErrors();
  }

  [Fact]
  public void TheBackKeyOnTheMapGoesBackToTheVillage() {
    Play.OnMap();
    Assert.Same(ScreenManager.Instance.mapScreen, ScreenManager.Instance.currentScreen);
    // Escape is pressed and one frame passes before the current screen is compared.
    EngineHost.PressKey(KeyCode.Escape);
    Play.Frames(1);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Play.NoErrors();
  }
}
