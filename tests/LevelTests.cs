/*
 * Plays the game's levels through their own setup, dialogs and targets. The helpers act as a
 * player does: entering the village on a level, trading at the market, crafting at the workshop,
 * opening a troll's bag, attacking a spider, and reading and closing the message shown. The tests
 * use these helpers to check that dialogs open when a level's setup says they should, and that
 * reaching a target, or buying the premium purchase, moves to the next level. They also cover the
 * last level ending in the titles, quest finds finishing levels, and a new game resetting the
 * levels' counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
  /// <summary>Enters a level through the game's own setup of it and goes to the village, where its dialog opens.</summary>
  static void VillageOnLevel(int num) {
    // Setting the level, then opening the map and then the village, is the order in which a
    // level's dialog may open by itself.
    LevelManager.Instance.SetupLevel(num);
    ScreenManager.Instance.interfaceBlock.OpenMap();
    ScreenManager.Instance.interfaceBlock.OpenVillage();
  }

  /// <summary>At the market, the goods taken from its offers and paid with the village's finds, then carried to the village.</summary>
  static void Buy(FindKinds[] goods, params FindKinds[] paid) {
    BuildingMarketPage page = Play.Open<BuildingMarketDialog>(BuildingTypes.MARKET).GetComponentInChildren<BuildingMarketPage>();
    Play.CloseMessages();
    // The page's three cell groups are the market's offers, the trading cells for the goods taken,
    // and the player's cells for payment.
    CellController[] offers = page.GetComponentInChildren<BuildingMarketAvailableCells>().GetComponentsInChildren<CellController>();
    CellController[] market = page.GetComponentInChildren<BuildingMarketTradingCells>().GetComponentsInChildren<CellController>();
    CellController[] player = page.GetComponentInChildren<BuildingMarketPlayerCells>().GetComponentsInChildren<CellController>();
    // The goods go into trading cells in argument order. For example, Board and Wood land in
    // market cells 0 and 1, and one Sapphire in player cell 0.
    for (int i = 0; i < goods.Length; i++) Play.Drag(offers.First(c => c.GetFind() != null && c.GetFind().kind == goods[i]).GetFind(), market[i]);
    for (int i = 0; i < paid.Length; i++) Play.Drag(Play.InVillage(paid[i]), player[i]);
    page.Trade();
    // Whatever lies in the player's cells after Trade is carried to free village cells, so later
    // steps can find the bought goods with Play.InVillage.
    foreach (CellController cell in player.Where(c => c.GetFind() != null)) {
      Play.Drag(cell.GetFind(), Play.FreeVillageCell());
    }
  }

  /// <summary>The heading and the text of the message shown, or null; the message is closed.</summary>
  static string Message() {
    ModalDialog modal = Play.Find<ModalDialog>();
    // Joins the heading and the text with ": ", the same form the tests build from the language
    // strings when they compare.
    string shown = modal.IsOpened() ? ((UnityEngine.UI.Text)SceneFiller.Get(modal, "header")).text + ": " + ((UnityEngine.UI.Text)SceneFiller.Get(modal, "text")).text : null;
    Play.CloseMessages();
    return shown;
  }

  /// <summary>The bag of the troll living in that house, as its dialog shows it.</summary>
  static CellControllerTrollInventory[] Bag(BuildingTypes house) {
    // Opening the house closes any messages first, and the messages are closed again after, so the
    // returned cells can be dragged onto at once.
    CellControllerTrollInventory[] bag = Play.Open<BuildingLiveHouseDialog>(house).GetComponentsInChildren<CellControllerTrollInventory>();
    Play.CloseMessages();
    return bag;
  }

  /// <summary>The two finds from the village put on the workshop's craft table and crafted; the table's cells.</summary>
  static CellControllerRecipe[] Craft(FindKinds a, FindKinds b) {
    BuildingWorkshopDialog workshop = Play.Open<BuildingWorkshopDialog>(BuildingTypes.WORKSHOP);
    Play.CloseMessages();
    workshop.ShowCraft();
    BuildingWorkshopCraftTable table = workshop.GetComponentInChildren<BuildingWorkshopCraftTable>();
    CellControllerRecipe[] cells = table.GetComponentsInChildren<CellControllerRecipe>();
    // Play.InVillage returns null when the kind is missing from the village, and Drag then fails
    // on the null find.
    Play.Drag(Play.InVillage(a), cells[0]);
    Play.Drag(Play.InVillage(b), cells[1]);
    // The 60 frames after Craft let the result appear in the table's first cell, which callers
    // read through the returned cells.
    table.Craft();
    Play.Frames(60);
    return cells;
  }

  [Fact]
  public void TheFirstDialogOpensByItselfPlaysThroughAndItsScriptsAct() {
    Play.Start();
    Play.NewGame();
    Village village = WorldManager.Instance.village;
    Assert.True(DialogManager.Instance.isActiveDialog);
    Assert.Equal(GameStates.SceneDialog, GameManager.Instance.gameState);
    // Before the first dialog is read, the scouts' troll-at-home marker is off; reading the
    // dialog's scripts turns the three houses' markers on.
    Assert.False(village.GetBuilding(BuildingTypes.SCOUTS).buildingView.IsAvTrollAtHomeMarker());

    // The messages are left open so the assertion below can see that the task is shown.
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
    // Goes through level indices 0 to 33, setting each one up from the map and then entering the
    // village.
    for (int i = 0; i < 34; i++) {
      ui.OpenMap();
      LevelManager.Instance.SetupLevel(i);
      Level level = LevelManager.Instance.curLevel;
      Assert.Equal(i, level.num);
      // The dialog must open on entering the village exactly when the level has one and
      // IsNeedToAutoOpenDialog says so; it must stay closed otherwise.
      bool auto = level.dialog != null && level.IsNeedToAutoOpenDialog();
      ui.OpenVillage();
      Assert.True(auto == DialogManager.Instance.isActiveDialog, "level " + i + ": the dialog opened against its setup");
      if (level.dialog != null) {
        ui.OpenSceneDialog();
        Assert.True(DialogManager.Instance.isActiveDialog, "level " + i + ": the scene dialog button did not open it");
        Play.ReadDialog();
        Assert.True(level.isDialogShowed);
      }
      // The errors are checked on every pass, with the level index in the message, so a failure
      // names the level that logged it.
      Assert.True(EngineHost.errors.Count == 0, "level " + i + ": " + string.Join("\n", EngineHost.errors));
    }
  }

  [Fact]
  public void ReachingALevelsTargetByPlayingSetsUpTheNextLevel() {
    // Level 24: hold out one turn after its dialog.
    Play.NewGameAt(23);

    // One turn end reaches the target of level index 23, and the next level, 24, is set up with
    // its dialog open.
    Play.EndTurn();

    Level next = LevelManager.Instance.curLevel;
    Assert.Equal(24, next.num);
    Assert.True(DialogManager.Instance.isActiveDialog, "the next level's dialog did not open by itself");
    Assert.False(WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).isOn);
    Assert.True(next.IsAvEvent(MapEventTypes.Trap));
    EnemiesWalkersManager enemies = MapManager.Instance.walkersManager.GetEnemyManager();
    // The counts are taken before the dialog is read: reading it turns the princess's house on,
    // adds 2 dens and adds 4 walkers.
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
    // The messages are left open so the donation offer is still active when it is checked.
    Play.ReadDialog(false);
    Assert.True(DonateManager.Instance.isActiveDialog, "the paid level did not offer the purchase");
    // While it waits, a new den comes every 15 turn ends.
    int dens = MapManager.Instance.walkersManager.GetEnemyManager().GetDensCount();
    // Fifteen turn ends without the purchase leave the level at 10 and add exactly one den.
    for (int turn = 0; turn < 15; turn++) Play.EndTurn();
    Assert.Equal(10, LevelManager.Instance.curLevel.num);
    Assert.Equal(dens + 1, MapManager.Instance.walkersManager.GetEnemyManager().GetDensCount());
    // The finally block clears the purchase mark even when an assertion fails, so later tests run
    // without it.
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
    // On level index 32 the dialog opens by itself when the village is entered.
    VillageOnLevel(32);
    Assert.True(DialogManager.Instance.isActiveDialog);
    // The dialog's skip button.
    Play.Find<SceneDialogView>().Close();
    Play.Frames(100);

    TitlesView titles = Play.Find<TitlesView>();
    Assert.NotNull(titles);
    Assert.True(titles.gameObject.activeInHierarchy);
    // With the titles up, the game is no longer active and the village screen is still current
    // behind them; closing the titles leads to the main menu.
    Assert.False(GameManager.Instance.isActiveGame);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);

    titles.Close();
    Play.Frames(60);
    Assert.Same(ScreenManager.Instance.mainMenuScreen, ScreenManager.Instance.currentScreen);
    Assert.Null(Play.Find<TitlesView>());
    Play.NoErrors();
  }

  [Fact]
  public void Levels3And4AreFinishedWithWoodBoughtAtTheMarket() {
    // Level 3: the workshop upgraded with bought Board and Wood.
    Play.NewGameAt(2);
    Play.Stock(FindKinds.Sapphire, FindKinds.Stone);
    // Board and Wood are bought for the Sapphire; the workshop's upgrade cells then take their
    // required finds from the village.
    Buy(new[] { FindKinds.Board, FindKinds.Wood }, FindKinds.Sapphire);
    BuildingWorkshopDialog workshop = Play.Open<BuildingWorkshopDialog>(BuildingTypes.WORKSHOP);
    Play.CloseMessages();
    workshop.ShowUpgrade();
    // Each upgrade cell is filled with the village find of its required kind; a missing kind makes
    // Drag fail on null.
    foreach (CellControllerUpgrade cell in workshop.GetComponentsInChildren<CellControllerUpgrade>()) Play.Drag(Play.InVillage(cell.requFind), cell);
    Play.Frames(60);
    // Finishing the upgrade moves the level number from 2 to 3.
    Assert.Equal(3, LevelManager.Instance.curLevel.num);
    Play.ReadDialog();

    // Level 4: a StoneAxe crafted from Stone and bought Wood; the finder chops a Wood with it.
    Play.Stock(FindKinds.Stone, FindKinds.Stone, FindKinds.Stone);
    // Two Stones buy one Wood, and the third Stone is crafted with it; the result in table cell 0
    // is carried back to the village.
    Buy(new[] { FindKinds.Wood }, FindKinds.Stone, FindKinds.Stone);
    Play.Drag(Craft(FindKinds.Stone, FindKinds.Wood)[0].GetFind(), Play.FreeVillageCell());
    // The StoneAxe goes into the first cell of the finder's bag, so the finder carries it onto the
    // map.
    Play.Drag(Play.InVillage(FindKinds.StoneAxe), Bag(BuildingTypes.FINDERS)[0]);
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Sector forest = MapManager.Instance.sectorsStructure.GetNeighbours(finder.walker.sector).First(s => Play.Icon<ActionGo>(s) != null);
    Play.Tap(Play.Icon<ActionGo>(forest));
    // The forest's resource is set to Wood and its view updated so that a Take icon shows, and the
    // finder is reselected to refresh the icons.
    forest.resource.SetFindKind(FindKinds.Wood);
    forest.UpdateView();
    Play.Select(TrollTypes.FINDER);
    Play.Tap(Play.Icon<ActionTake>(forest));
    Assert.True(finder.inventory.HasFind(FindKinds.Wood));
    Assert.Equal(4, LevelManager.Instance.curLevel.num);
    Play.NoErrors();
  }

  [Fact]
  public void Level27IsFinishedWithACandyBoughtAtTheMarketForTheWizard() {
    Play.NewGameAt(26);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.MARKET).SetLevel(2);
    Play.Stock(FindKinds.Stone, FindKinds.Stone);
    Buy(new[] { FindKinds.Candy }, FindKinds.Stone, FindKinds.Stone);
    ITroll scout = TrollsManager.Instance.scout;
    Play.Drag(Play.InVillage(FindKinds.Candy), Bag(BuildingTypes.SCOUTS)[0]);
    Enemy wizard = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies().First(e => e.properties.kind == EnemyKinds.WizardEvil);
    // The scout is placed on an empty neighbour of the wizard that is not the village, so the
    // Research and Talk icons appear on the wizard's sector.
    scout.SetupPosition(MapManager.Instance.sectorsStructure.GetNeighbours(wizard.walker.sector).First(s => s.walkPlace.walker == null && s.surface.surfaceType != SurfaceTypes.Village));
    Play.Select(TrollTypes.SCOUT);
    Play.Tap(Play.Icon<ActionResearch>(wizard.walker.sector));
    Play.Tap(Play.Icon<ActionTalk>(wizard.walker.sector));
    // The Candy leaving the scout's bag and the level reaching 27 show that the talk used it.
    Assert.False(scout.inventory.HasFind(FindKinds.Candy));
    Assert.Equal(27, LevelManager.Instance.curLevel.num);
    Play.NoErrors();
  }

  [Fact]
  public void Level15sBookLiesOnTheMapAndWithTheInkInTheScoutsBagEndsLevel17() {
    Play.NewGameAt(14);
    // Single requires exactly one sector holding the Book; the finder is put on it and takes it.
    Sector place = MapManager.Instance.sectorsStructure.GetAllSectors().Single(s => s.resource.findKind == FindKinds.Book);
    TrollsManager.Instance.finder.SetupPosition(place);
    Play.Select(TrollTypes.FINDER);
    Play.Tap(Play.Icon<ActionTake>(place));
    Assert.Equal(15, LevelManager.Instance.curLevel.num);

    Play.EnterLevel(16);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.WORKSHOP).SetLevel(1);
    Play.Stock(FindKinds.InkOfEternity);
    // The Book is taken from the finder's bag to a free village cell, so Craft can find it there.
    Play.Drag(Bag(BuildingTypes.FINDERS).Select(c => c.GetFind()).First(f => f != null && f.kind == FindKinds.Book), Play.FreeVillageCell());
    // No recipe eats the two quest finds.
    CellControllerRecipe[] craft = Craft(FindKinds.Book, FindKinds.InkOfEternity);
    // Both finds stay on the table: cell 0 still holds the Book and cell 1 is not free. They are
    // then carried back.
    Assert.Equal(FindKinds.Book, craft[0].GetFind().kind);
    Assert.False(craft[1].IsFree());
    foreach (CellControllerRecipe cell in craft) Play.Drag(cell.GetFind(), Play.FreeVillageCell());
    CellControllerTrollInventory[] bag = Bag(BuildingTypes.SCOUTS);
    // The Book in the scout's bag moves the level to 16, and the Ink in the next cell moves it to
    // 17.
    Play.Drag(Play.InVillage(FindKinds.Book), bag[0]);
    Assert.Equal(16, LevelManager.Instance.curLevel.num);
    Play.Drag(Play.InVillage(FindKinds.InkOfEternity), bag[1]);
    Assert.Equal(17, LevelManager.Instance.curLevel.num);
    Play.NoErrors();
  }

  /// <summary>The warrior attacks a spider beside him; the message that opens.</summary>
  static string Fight() {
    // The first empty neighbour of the warrior is used; First throws if none is empty.
    Sector lair = MapManager.Instance.sectorsStructure.GetNeighbours(TrollsManager.Instance.warrior.walker.sector).First(s => s.walkPlace.walker == null);
    Play.PutEnemy(lair, EnemyKinds.Spider);
    Play.Select(TrollTypes.WARRIOR);
    Play.Tap(Play.Icon<ActionAttack>(lair), 200);
    return Message();
  }

  [Fact]
  public void ANewGameInTheSameRunStartsTheLevelsCountsAfresh() {
    Play.NewGameAt(4);
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_FirstFight_h) + ": " + LangManager.I.S(LocalStrings.MESSAGE_FirstFight_d), Fight());
    Play.EnterLevel(28);
    // Fifteen sector changes use up level 28's changing, so IsAvChangingSector turns false.
    for (int i = 0; i < 15; i++) LevelManager.Instance.ProcessAction(LevelTargetActions.ChangeSector);
    Assert.False(LevelManager.Instance.curLevel.IsAvChangingSector());

    // A new game from the menu, as its buttons start one.
    ScreenManager.Instance.interfaceBlock.OpenMenu();
    ScreenManager.Instance.mainMenuScreen.NewGame();
    // Accepting the modal confirms the new game, and the difficulty dialog starts it with its
    // current choice.
    Play.Find<ModalDialog>().Accept();
    Play.Find<DifficultyLevelDialog>().StartGame();
    Play.Frames(50);
    Play.ReadDialog();
    // In the new game the first fight message shows again and level 28's changing is available
    // again, so both counts started afresh.
    Play.EnterLevel(4);
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_FirstFight_h) + ": " + LangManager.I.S(LocalStrings.MESSAGE_FirstFight_d), Fight());
    Play.EnterLevel(28);
    Assert.True(LevelManager.Instance.curLevel.IsAvChangingSector());
    Play.NoErrors();
  }

  [Fact]
  public void Level20sFirstPoisonIsToldUnderItsOwnHeading() {
    Play.NewGameAt(19);
    ITroll finder = Play.Select(TrollTypes.FINDER);
    Play.Tap(Play.Icon<ActionGo>(MapManager.Instance.sectorsStructure.GetNeighbours(finder.walker.sector).First(s => Play.Icon<ActionGo>(s) != null)));
    Sector swamp = MapManager.Instance.sectorsStructure.GetNeighbours(finder.walker.sector).First(s => Play.Icon<ActionGoToFog>(s) != null);
    // The sector is poisoned before the finder goes into the fog, so the first poisoning message
    // is shown on arrival.
    swamp.walkPlace.Poison();
    Play.Tap(Play.Icon<ActionGoToFog>(swamp), 120);
    Assert.Equal(LangManager.I.S(LocalStrings.MESSAGE_FirstPoisoned_h) + ": " + LangManager.I.S(LocalStrings.MESSAGE_FirstPoisoned_d), Message());
    Play.NoErrors();
  }

  [Fact]
  public void AToolThePrincessCantUseIsRefusedInHerNamesGenitive() {
    Play.NewGameAt(28);
    Play.Stock(FindKinds.StoneAxe);
    // The princess's slot inventory is opened, and the StoneAxe is dropped into its first cell.
    TrollPanelTroll slot = Play.Slot(Play.Select(TrollTypes.PRINCESS));
    slot.OpenInventory();
    Play.Drag(Play.InVillage(FindKinds.StoneAxe), slot.GetComponentsInChildren<CellControllerTrollInventory>()[0]);
    // The refusal message ends with the princess's name in the genitive form.
    Assert.EndsWith(LangManager.I.S(LocalStrings.GRIBLER_PRINCESS_NAME_G), Message());
    Play.NoErrors();
  }

  [Fact]
  public void ALevelsEnemiesComeAfterItsDialogsFirstShowingOnly() {
    Play.NewGameAt(0);
    VillageOnLevel(7);
    EnemiesWalkersManager enemies = MapManager.Instance.walkersManager.GetEnemyManager();
    // Before the level's dialog is read, there are no dens.
    Assert.Equal(0, enemies.GetDensCount());
    // Its first showing, then a replay from the interface's scene dialog button.
    for (int showing = 0; showing < 2; showing++) {
      ScreenManager.Instance.interfaceBlock.OpenSceneDialog();
      Play.ReadDialog();
      // Both the first showing and the replay leave exactly 2 dens and 2 enemies, so the replay
      // adds none.
      Assert.Equal(2, enemies.GetDensCount());
      Assert.Equal(2, enemies.GetEnemiesCount());
    }
    Play.NoErrors();
  }
}
