/*
 * Drives the action system end to end through the Play helpers. Every test opens a map, selects a
 * troll, finds an icon on a neighbouring sector with Near and Play.Icon, and taps it. It then
 * checks the troll's power, health, position and bag, the enemy, or the dialog text. Icons, Give,
 * Message and Restored read or set state in the same way for all tests, Message and Restored
 * through SceneFiller.Get on named fields. Steps chain within a test, so each later Near or Icon
 * call works from wherever the earlier taps left the trolls.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The trolls' actions on the map, played from the start as a player does: a troll is selected on its panel,
/// the icon of an action on a sector's actions panel is tapped, then frames run. Cases are set up through the
/// game's own calls (a find or a web put on a sector, an enemy created by the walkers manager).
/// </summary>
public class ActionsTests {

  /// <summary>Every action icon shown on the map.</summary>
  static IEnumerable<ActionView> Icons() {
    // GetComponentsInChildren(false) skips icons on inactive objects, so an empty result means no
    // icon is shown on any sector.
    return MapManager.Instance.sectorsStructure.GetAllSectors().SelectMany(s => s.view.GetComponentsInChildren<ActionView>(false));
  }

  /// <summary>The first sector around the troll that matches.</summary>
  static Sector Near(ITroll troll, System.Func<Sector, bool> which) {
    // Which sector comes back depends on the order GetNeighbours yields. The result is null when
    // no neighbour matches.
    return MapManager.Instance.sectorsStructure.GetNeighbours(troll.walker.sector).FirstOrDefault(which);
  }

  /// <summary>A find put in the troll's bag, as a take does.</summary>
  static void Give(ITroll troll, FindKinds kind) {
    // The tests select the troll again after Give before they look for an icon that needs the
    // find, such as ActionBow, ActionBomb or ActionHill.
    troll.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(kind));
    troll.UpdateView();
  }

  /// <summary>The text of the message shown, or null.</summary>
  static string Message() {
    ModalDialog modal = Play.Find<ModalDialog>();
    // Returns null while the dialog is closed, so an assert against a localized string also fails
    // when no message appeared.
    return modal.IsOpened() ? ((UnityEngine.UI.Text)SceneFiller.Get(modal, "text")).text : null;
  }

  [Fact]
  public void GoMovesAndGoingIntoFogOrResearchingClearsIt() {
    Play.OnMap();
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Sector to = Near(finder, s => Play.Icon<ActionGo>(s) != null);
    Play.Tap(Play.Icon<ActionGo>(to));
    Assert.Same(to, finder.walker.sector);
    Assert.Same(finder.walker, to.walkPlace.walker);
    // After one Go the finder has 1 power left, and the step into fog takes that last point, so
    // the test has room for exactly these two moves.
    Assert.Equal(1, finder.parameters.power);

    // Near runs from the finder's new sector, after the Go above.
    Sector fog = Near(finder, s => Play.Icon<ActionGoToFog>(s) != null);
    Play.Tap(Play.Icon<ActionGoToFog>(fog));
    Assert.False(fog.walkPlace.IsFog());
    Assert.Same(fog, finder.walker.sector);
    Assert.Equal(0, finder.parameters.power);

    // The scout moves onto the sector the finder has just left. Research then clears the fog next
    // to it without moving the scout, unlike GoToFog.
    ITroll scout = Play.Select(TrollTypes.SCOUT);
    Play.Tap(Play.Icon<ActionGo>(to));
    Sector dark = Near(scout, s => Play.Icon<ActionResearch>(s) != null);
    Play.Tap(Play.Icon<ActionResearch>(dark));
    Assert.False(dark.walkPlace.IsFog());
    Assert.NotSame(dark, scout.walker.sector);
    Play.NoErrors();
  }

  [Fact]
  public void BlowsShotsAndBombsHurtByTheParametersAndAKilledEnemyLeavesTheMap() {
    Play.OnMap();
    Sector lair = Near(TrollsManager.Instance.warrior, s => s.walkPlace.walker == null);
    Enemy spider = Play.PutEnemy(lair, EnemyKinds.Spider);
    int health = spider.properties.health;

    ITroll warrior = Play.Select(TrollTypes.WARRIOR);
    int warriorHealth = warrior.parameters.health;
    Play.Tap(Play.Icon<ActionAttack>(lair), 200);
    // The spider loses the warrior's attack. For example, 10 health hit by attack 3 leaves 7.
    Assert.Equal(health - warrior.parameters.attack, spider.properties.health);
    // The return blow costs the spider's attack with bonus minus the warrior's defend. For
    // example, with attack 4 and defend 1 the warrior loses 3.
    Assert.Equal(warriorHealth - (spider.properties.GetAttackWithBonus() - warrior.parameters.defend), warrior.parameters.health);
    // The spider's health is read again so the bow shot's damage is measured from here.
    health = spider.properties.health;

    ITroll scout = TrollsManager.Instance.scout;
    Give(scout, FindKinds.Bow);
    Play.Select(TrollTypes.SCOUT);
    int scoutHealth = scout.parameters.health;
    Play.Tap(Play.Icon<ActionBow>(lair), 200);
    Assert.Equal(health - scout.parameters.attack, spider.properties.health);
    // A bow shot draws no return blow, and it leaves the scout with 1 power.
    Assert.Equal(scoutHealth, scout.parameters.health);
    Assert.Equal(1, scout.parameters.power);

    ITroll finder = TrollsManager.Instance.finder;
    Give(finder, FindKinds.QuartzBomb);
    Play.Select(TrollTypes.FINDER);
    Play.Tap(Play.Icon<ActionBomb>(lair), 300);
    Assert.False(finder.inventory.HasFind(FindKinds.QuartzBomb));
    // This uses == rather than Assert.Null. If Enemy is a UnityEngine.Object, the Object operator
    // == counts a destroyed enemy as null, while Assert.Null tests only the reference.
    Assert.True(spider == null);
    Assert.Null(lair.walkPlace.walker);
    Assert.DoesNotContain(spider, MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies());
    Play.NoErrors();
  }

  [Fact]
  public void KillingTheSnowSpiderOnItsLevelReachesItsAchievement() {
    Play.OnMap(9);
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Sector lair = Near(finder, s => s.walkPlace.walker == null);
    Play.PutEnemy(lair, EnemyKinds.SnowSpider);
    Give(finder, FindKinds.QuartzBomb);
    Play.Select(TrollTypes.FINDER);
    Play.Tap(Play.Icon<ActionBomb>(lair), 300);
    Play.Frames(60);
    Assert.Null(lair.walkPlace.walker);
    // The id must be among the uploads once the snow spider dies and the extra frames have run.
    Assert.Contains("ACHIEVEMENT_ID_SPIDER_WINNER", Play.Uploads());
    Play.NoErrors();
  }

  [Fact]
  public void TakePutsTheFindInTheBag() {
    Play.OnMap();
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Sector field = Near(finder, s => Play.Icon<ActionGo>(s) != null);
    Play.Tap(Play.Icon<ActionGo>(field));
    // The find is put on the sector after the Go. UpdateView and the new Select then rebuild the
    // icons so that Take shows up.
    field.resource.SetFindKind(FindKinds.Blueberry);
    field.UpdateView();
    Play.Select(TrollTypes.FINDER);
    ActionView take = Play.Icon<ActionTake>(field);
    Assert.Equal(ActionTypes.Hand, take.action.actionType);
    Play.Tap(take);
    Assert.True(finder.inventory.HasFind(FindKinds.Blueberry));
    Assert.True(field.resource.IsEmtpy());
    // Go and Take together use up the finder's power.
    Assert.Equal(0, finder.parameters.power);
    Play.NoErrors();
  }

  [Fact]
  public void TalkSlavesAPeasantAndExchangeHandsAFindToATrollNextDoor() {
    Play.OnMap();
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Sector next = Near(finder, s => Play.Icon<ActionGo>(s) != null);
    Play.Tap(Play.Icon<ActionGo>(next));

    ITroll scout = Play.Select(TrollTypes.SCOUT);
    Give(scout, FindKinds.Rope);
    Play.Tap(Play.Icon<ActionExchange>(next));
    // The scout's bag was empty before Give, so the rope is expected in cell 0, and the test
    // clicks the exchange cell whose numCell is 0.
    TrollPanelExchangeCell cell = ScreenManager.Instance.mapScreen.GetComponentsInChildren<TrollPanelExchangeCell>(false)
      .First(c => (int)SceneFiller.Get(c, "numCell") == 0);
    cell.OnMouseUp();
    Play.Frames(10);
    Assert.True(finder.inventory.HasFind(FindKinds.Rope));
    Assert.False(scout.inventory.HasFind(FindKinds.Rope));
    // The exchange costs the scout one point: power is 1 afterwards.
    Assert.Equal(1, scout.parameters.power);
    Play.CloseMessages();

    // The icon's next swing starts from 0 degrees: one frame's turn on its first frame.
    Play.Select(TrollTypes.SCOUT);
    ActionView exchange = Play.Icon<ActionExchange>(next);
    exchange.GetComponent<TouchProcessor>().OnTouch();
    Play.Frames(1);
    // The icon's private _transform is read directly. A z angle between 3.9 and 4.1 means a single
    // frame's turn of about 4 degrees from 0.
    Assert.InRange(((UnityEngine.Transform)SceneFiller.Get(exchange.GetComponent<ActionViewAnimation>(), "_transform")).localEulerAngles.z, 3.9f, 4.1f);
    Play.Frames(60);

    // The peasant needs a clear, empty neighbour other than the sector the finder stands on.
    Sector home = Near(scout, s => s != next && s.walkPlace.walker == null && !s.walkPlace.IsFog());
    Enemy peasant = Play.PutEnemy(home, EnemyKinds.PeasantMale);
    Play.Select(TrollTypes.SCOUT);
    Play.Tap(Play.Icon<ActionTalk>(home));
    Assert.True(peasant.properties.isSlave);
    Assert.Same(scout, peasant.properties.master);
    Assert.Equal(0, scout.parameters.power);
    Play.NoErrors();
  }

  [Fact]
  public void HealingAndRemovingWebFreeTheTrolls() {
    Play.OnMap();
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Sector next = Near(finder, s => Play.Icon<ActionGo>(s) != null);
    Play.Tap(Play.Icon<ActionGo>(next));
    Sector trap = Near(finder, s => Play.Icon<ActionGoToFog>(s) != null);
    // Webbing the fog sector first makes the finder walk into the web.
    trap.walkPlace.Web();
    Play.Tap(Play.Icon<ActionGoToFog>(trap), 120);
    Assert.True(finder.parameters.isWeb);

    ITroll scout = Play.Select(TrollTypes.SCOUT);
    // The scout moves next to the trap so that RemWeb is offered on it.
    Play.Tap(Play.Icon<ActionGo>(next), 120);
    Play.Tap(Play.Icon<ActionRemWeb>(trap), 120);
    Assert.False(finder.parameters.isWeb);

    ITroll warrior = TrollsManager.Instance.warrior;
    // The warrior is hurt by 1 so that the heal has something to restore.
    warrior.Hurt(1, false);
    Give(warrior, FindKinds.StoneOfHealing);
    Play.Select(TrollTypes.WARRIOR);
    Play.Tap(Play.Icon<ActionHill>(warrior.walker.sector));
    Assert.Equal(warrior.parameters.healthMax, warrior.parameters.health);

    // A poisoned troll drinking a health potion on its portrait is cured and gains the potion's power.
    scout.parameters.Poison();
    // Power is drained to 0 first, so reaching powerBase shows the potion's gain rather than power
    // left over.
    scout.parameters.DecreasePower(scout.parameters.power);
    Find potion = FindsManager.Instance.CreateFind(FindKinds.PotionHealth);
    scout.inventory.AddFindAtFreeCell(potion);
    Play.Select(TrollTypes.SCOUT);
    ScreenManager.Instance.mapScreen.GetTrollPanel().OpenInventory();
    Play.Frames(5);
    Play.Drag(potion, Play.Slot(scout));
    Assert.False(scout.parameters.isPoisoned);
    Assert.Equal(scout.parameters.powerBase, scout.parameters.power);
    Play.NoErrors();
  }

  /// <summary>How many restored sectors the achievement for them has counted.</summary>
  static int Restored() {
    // Single throws unless exactly one AchivChosen sits in the private achives list.
    return ((List<IAchiv>)SceneFiller.Get(AchivManager.Instance.achivesContainer, "achives")).OfType<AchivChosen>().Single().counter1;
  }

  [Fact]
  public void APrincessWithAScrollTurnsSnowBackIntoTheChosenLand() {
    Play.OnMap(2);
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);
    ITroll princess = TrollsManager.Instance.princess;
    // First throws if the map has no empty snow sector.
    Sector snow = MapManager.Instance.sectorsStructure.GetAllSectors().First(s => s.surface.surfaceType == SurfaceTypes.Snow && s.walkPlace.walker == null);
    princess.walker.SetSector(snow);
    Give(princess, FindKinds.Scroll);
    // The view is refreshed after the princess is moved and given the scroll, so that her icons
    // are built for the snow sector.
    ScreenManager.Instance.mapScreen.UpdateView();
    Play.Select(TrollTypes.PRINCESS);
    Play.Tap(Play.Icon<ActionTransform>(snow));
    // Among the terramorph buttons, the one whose private surface field is Field is chosen.
    TerramorphViewSectorButton field = snow.view.GetComponentsInChildren<TerramorphViewSectorButton>(false)
      .First(b => (SurfaceTypes)SceneFiller.Get(b, "surface") == SurfaceTypes.Field);
    field.OnClick();
    Play.Frames(30);
    Assert.True(snow.changeSurfaceProcessor.isChanging);
    // The bar shows the 3 steps left at once.
    UnityEngine.GameObject[] bar = (UnityEngine.GameObject[])SceneFiller.Get(snow.view.GetComponentsInChildren<TerraformScale>(false).Single(), "scales");
    // For example, a bar of 5 scales must show 2 active objects.
    Assert.Equal(bar.Length - 3, bar.Count(g => g.activeSelf));
    // The princess walks off: the change ends all the same, shows the new land and counts as a restore.
    princess.SetupPosition(Near(princess, s => s.walkPlace.walker == null && s.surface.surfaceType != SurfaceTypes.Village));
    int restored = Restored();
    // One EndTurn per remaining step. The 200 frames give the sector view time to reach full
    // visibility.
    for (int turn = 0; turn < 3; turn++) Play.EndTurn();
    Play.Frames(200);
    Assert.Equal(SurfaceTypes.Field, snow.surface.surfaceType);
    Assert.Equal(1f, (float)SceneFiller.Get(snow.view.smoothlyShowControl, "visibility"));
    // The finished change adds exactly 1 to the achievement's counter.
    Assert.Equal(restored + 1, Restored());
    Play.NoErrors();
  }

  [Fact]
  public void TiredWebbedFrozenOrFullTrollsAreRefused() {
    Play.OnMap();
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Play.Tap(Play.Icon<ActionGo>(Near(finder, s => Play.Icon<ActionGo>(s) != null)));
    // Two Go moves spend all of the finder's power, as the next assert checks.
    Play.Tap(Play.Icon<ActionGo>(Near(finder, s => Play.Icon<ActionGo>(s) != null)));
    Assert.Equal(0, finder.parameters.power);
    ActionView tired = Play.Icon<ActionGo>(Near(finder, s => Play.Icon<ActionGo>(s) != null));
    // The icon is still shown when power is out, but in the NoPower state with the action's off
    // sprite.
    Assert.Equal(ActionStates.NoPower, tired.action.state);
    Assert.Same(MapManager.Instance.actionDictionary.GetSAction(ActionTypes.Go).spriteOff, ((UnityEngine.SpriteRenderer)SceneFiller.Get(tired, "image")).sprite);
    Sector at = finder.walker.sector;
    Play.Tap(tired);
    // The tap on a tired icon leaves the finder where it was and only opens the Tired message.
    Assert.Same(at, finder.walker.sector);
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_Tired_d), Message());
    Play.CloseMessages();

    ITroll warrior = Play.Select(TrollTypes.WARRIOR);
    Sector field = Near(warrior, s => Play.Icon<ActionGo>(s) != null && s.walkPlace.walker == null);
    Play.Tap(Play.Icon<ActionGo>(field));
    while (!warrior.inventory.IsFull()) Give(warrior, FindKinds.Rope);
    field.resource.SetFindKind(FindKinds.Blueberry);
    field.UpdateView();
    Play.Select(TrollTypes.WARRIOR);
    Play.Tap(Play.Icon<ActionTake>(field));
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_NoSpaceInBag_d), Message());
    Assert.False(warrior.inventory.HasFind(FindKinds.Blueberry));
    // The refused Take leaves the blueberry on the sector.
    Assert.Equal(FindKinds.Blueberry, field.resource.findKind);
    Play.CloseMessages();

    ITroll scout = TrollsManager.Instance.scout;
    scout.parameters.Web();
    // Power is added so that the web, not lack of power, is what hides every icon.
    scout.parameters.IncreasePower(2);
    Play.Select(TrollTypes.SCOUT);
    Assert.Empty(Icons());
    scout.parameters.FreeFromWeb(null);
    // The scout is freed from the web before being frozen, so only the frost can explain the empty
    // icon list.
    scout.parameters.Froze();
    scout.parameters.IncreasePower(2);
    Play.Select(TrollTypes.SCOUT);
    Assert.Empty(Icons());
    Play.NoErrors();
  }

  [Fact]
  public void ATrollKilledInAFightComesBackAtTheWeekTurn() {
    Play.OnMap(2);
    Sector lair = Near(TrollsManager.Instance.warrior, s => s.walkPlace.walker == null);
    Play.PutEnemy(lair, EnemyKinds.Scorpion);
    ITroll warrior = Play.Select(TrollTypes.WARRIOR);
    Play.Tap(Play.Icon<ActionAttack>(lair), 200);
    Assert.True(warrior.parameters.isDead);
    Assert.Same(MapManager.Instance.sectorsStructure.GetCentralSector(), warrior.walker.sector);
    // The loop counts from the current day through 7. For example, on day 5 it ends three turns
    // (5, 6, 7), which brings the week back to day 1.
    for (int day = WorldManager.Instance.worldTime.dayOfWeek; day <= 7; day++) Play.EndTurn();
    Assert.Equal(1, WorldManager.Instance.worldTime.dayOfWeek);
    Assert.False(warrior.parameters.isDead);
  }

  [Fact]
  public void AFireballHurtsAndStopsTheEnemy() {
    Play.OnMap();
    // The princess building is switched on before TrollsManager.Instance.princess is used.
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);
    ITroll princess = TrollsManager.Instance.princess;
    Sector lair = Near(princess, s => s.walkPlace.walker == null);
    Enemy spider = Play.PutEnemy(lair, EnemyKinds.Spider);
    int health = spider.properties.health;
    Give(princess, FindKinds.MagicWand);
    // UpdateView after Give builds the fireball icon.
    ScreenManager.Instance.mapScreen.UpdateView();
    Play.Select(TrollTypes.PRINCESS);
    Play.Tap(Play.Icon<ActionFireball>(lair), 200);
    Assert.Equal(health - princess.parameters.attack, spider.properties.health);
    // Besides the damage, the enemy is marked as stopped.
    Assert.True(spider.properties.isStopped);
    Play.NoErrors();
  }

  [Fact]
  public void OnlyATrollCarryingTheQuartzAxeHurtsWinterella() {
    Play.OnMap();
    ITroll scout = TrollsManager.Instance.scout;
    Sector lair = Near(scout, s => s.walkPlace.walker == null);
    Enemy winterella = Play.PutEnemy(lair, EnemyKinds.Winterella);
    int health = winterella.properties.health;
    Give(scout, FindKinds.Bow);
    Play.Select(TrollTypes.SCOUT);
    Play.Tap(Play.Icon<ActionBow>(lair), 200);
    // A bow shot alone leaves Winterella's health unchanged and opens the fail message.
    Assert.Equal(health, winterella.properties.health);
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_WinterellaAttackFail_d), Message());
    Play.CloseMessages();

    // The bow stays in the bag: the second shot is still ActionBow, now made while the scout also
    // carries the axe.
    Give(scout, FindKinds.QuartzAxe);
    Play.Select(TrollTypes.SCOUT);
    Play.Tap(Play.Icon<ActionBow>(lair), 200);
    Assert.Equal(health - scout.parameters.attack, winterella.properties.health);
    Play.NoErrors();
  }
}
