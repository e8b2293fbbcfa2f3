/*
 * Plays the village from a new game at a set level, touching buildings and using their dialogs the
 * way the player does. It covers explanations on a first visit, living houses, upgrades, the tree,
 * the farm, the market, the workshop and the cinema. It also covers dragging finds between the
 * village cells, trolls' bags and building cells, find menus, the book of recipes, and the donate
 * offers. Finds are stocked into the village cells through Play.Stock, taken back with
 * Play.InVillage and moved with Play.Drag. The helpers below count and read what the cells and
 * messages hold after each step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The village as the player reaches it from the start: a building touched, its dialog used, finds
/// dragged between the village's cells, the trolls' bags and the buildings' cells; the book of recipes.
/// </summary>
public class VillageTests {
  static Building Building(BuildingTypes type) {
    return WorldManager.Instance.village.GetBuilding(type);
  }

  static InterfaceCells VillageCells {
    get { return ScreenManager.Instance.interfaceBlock.cells; }
  }

  static ModalDialog Modal {
    get { return Play.Find<ModalDialog>(); }
  }

  static int CountInVillage(FindKinds kind) {
    // Empty cells are skipped, so the count is only of finds of that kind lying in the village
    // cells.
    return VillageCells.GetCells().Count(c => c.GetFind() != null && c.GetFind().kind == kind);
  }

  /// <summary>The header and text of the message shown.</summary>
  static string[] Said() {
    // The header comes first and the text second, an order that the array comparisons rely on.
    return new[] { "header", "text" }.Select(f => ((UnityEngine.UI.Text)SceneFiller.Get(Modal, f)).text).ToArray();
  }

  /// <summary>How many finds lie in each cell, the ones it holds and any left under it.</summary>
  static int[] FindsIn(CellController[] cells) {
    // Inactive finds are counted too, so a cell where a new find lies over an unsold one counts 2,
    // and an expected 1 means the old find is gone.
    return cells.Select(c => c.GetComponentsInChildren<Find>(true).Length).ToArray();
  }

  /// <summary>Drags from the village's cells the finds that the dialog's upgrade cells ask for.</summary>
  static void Upgrade(Component dialog) {
    // The village must already hold one find of each kind that the cells ask for, which the
    // callers stock beforehand. The 60 frames let the upgrade finish.
    foreach (CellControllerUpgrade cell in dialog.GetComponentsInChildren<CellControllerUpgrade>()) {
      Play.Drag(Play.InVillage(cell.requFind), cell);
    }
    Play.Frames(60);
  }

  [Fact]
  public void ABuildingOpensOnATouchExplainsItselfOnceAndBackLeadsToTheVillage() {
    Play.NewGameAt(10);
    BuildingTypes type = BuildingTypes.MARKET;
    BuildingScreenDialog dialog = Play.Open<BuildingScreenDialog>(type);
    // The first visit opens an explanation and marks the building as learned; the second visit
    // below must open no message.
    Assert.True(Modal.IsOpened(), "the first visit explains the building");
    Assert.True(Building(type).isLearnOpened);
    Play.CloseMessages();

    dialog.ProcessBackButton();
    Play.Frames(2);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Assert.False(dialog.gameObject.activeSelf);

    Play.Open<BuildingScreenDialog>(type);
    Assert.False(Modal.IsOpened());
    Play.NoErrors();
  }

  [Fact]
  public void ABuildingThatIsOffCantBeTouched() {
    Play.NewGameAt(0);
    // At level 0 the market is off and has no BuildingTouch, while the finders' house has one.
    Assert.False(Building(BuildingTypes.MARKET).isOn);
    Assert.Null(Building(BuildingTypes.MARKET).GetComponentInChildren<BuildingTouch>());
    Assert.NotNull(Building(BuildingTypes.FINDERS).GetComponentInChildren<BuildingTouch>());
  }

  [Fact]
  public void ALivingHouseShowsItsCitizenAndUpgradesWithTheFindsItAsksFor() {
    Play.NewGameAt(10);
    BuildingTypes type = BuildingTypes.FINDERS;
    ITroll troll = Building(type).livingRoom.GetTroll();
    BuildingLiveHouseDialog dialog = Play.Open<BuildingLiveHouseDialog>(type);
    Play.CloseMessages();

    BuildingCitizenBlock citizen = dialog.GetComponentInChildren<BuildingCitizenBlock>();
    Assert.Same(troll, citizen.troll);
    // The bag cells that are not BLOCKED must number exactly the troll's available inventory size.
    Assert.Equal(troll.GetInvAvSize(), citizen.GetComponentsInChildren<CellControllerTrollInventory>().Count(c => c.state != CellStates.BLOCKED));
    // Counts the troll's actions that the action dictionary marks as perks; the citizen block
    // shows one perk view for each.
    int perks = TrollsManager.Instance.GetTrollSettings(troll.trollType).actions.Count(a => MapManager.Instance.actionDictionary.GetSAction(a).isPerk);
    Assert.True(perks > 0);
    Assert.Equal(perks, citizen.GetComponentsInChildren<BuildingCitizenPerk>().Length);
    // Health is shown as "health/healthMax", for example "3/5".
    Assert.Contains(citizen.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == troll.parameters.health + "/" + troll.parameters.healthMax);

    IBuildingUpgrade upgrade = Building(type).upgrade;
    // Stocks the three finds that the level 0 to level 1 upgrade asks for.
    Play.Stock(upgrade.GetRequirements(0, 0), upgrade.GetRequirements(0, 1), upgrade.GetRequirements(0, 2));
    dialog.ShowUpgrade();
    Assert.False(citizen.gameObject.activeSelf);
    object nextLevel = SceneFiller.Get(SceneFiller.Get(dialog.GetComponentInChildren<BuildingUpgradeBlock>(), "nextLevelView"), "bonus");
    UnityEngine.UI.Text nextHealth = (UnityEngine.UI.Text)SceneFiller.Get(SceneFiller.Get(nextLevel, "health"), "text");
    // The next level's view shows the health from the troll's settings at index 1, the value for
    // level 1.
    Assert.Equal(TrollsManager.Instance.GetTrollSettings(troll.trollType).health[1].ToString(), nextHealth.text);
    Upgrade(dialog);

    // The upgrade raises both the building and its troll to level 1, and it uses up all three
    // stocked finds, leaving the village cells empty.
    Assert.Equal(1, Building(type).GetLevel());
    Assert.Equal(1, troll.parameters.level);
    Assert.Equal(0, VillageCells.GetCells().Count(c => c.GetFind() != null));
    // After the upgrade, the cells ask for the level 1 requirements, in the same order.
    Assert.Equal(new[] { upgrade.GetRequirements(1, 0), upgrade.GetRequirements(1, 1), upgrade.GetRequirements(1, 2) },
                 dialog.GetComponentsInChildren<CellControllerUpgrade>().Select(c => c.requFind));
    Play.NoErrors();
  }

  [Fact]
  public void AnUpgradeCellTakesOnlyTheFindItAsksFor() {
    Play.NewGameAt(10);
    Play.Stock(FindKinds.Stone);
    BuildingWallDialog dialog = Play.Open<BuildingWallDialog>(BuildingTypes.WALL);
    Play.CloseMessages();
    CellControllerUpgrade cell = dialog.GetComponentsInChildren<CellControllerUpgrade>()[0];
    // The wall's first upgrade cell asks for Wood, so the dragged Stone must be refused: the stone
    // stays in the village, the cell stays FREE and the wall stays at level 0.
    Assert.Equal(FindKinds.Wood, cell.requFind);

    Play.Drag(Play.InVillage(FindKinds.Stone), cell);

    Assert.Equal(1, CountInVillage(FindKinds.Stone));
    Assert.Equal(CellStates.FREE, cell.state);
    Assert.Equal(0, Building(BuildingTypes.WALL).GetLevel());
    Play.NoErrors();
  }

  [Fact]
  public void TheTreeGrowsOnAPearlHealsTheTrollsAndOpensTheHousesNextLevels() {
    Play.NewGameAt(10);
    BuildingUpgradeFinders finders = (BuildingUpgradeFinders)Building(BuildingTypes.FINDERS).upgrade;
    Building(BuildingTypes.FINDERS).SetLevel(2);
    // At level 2 the finders' house cannot go further until the tree grows.
    Assert.False(finders.IsAvNextLevel());
    ITroll warrior = TrollsManager.Instance.warrior;
    // One point of harm gives the tree's healing a visible effect.
    warrior.parameters.Hurt(1, false);
    int hurt = warrior.parameters.health;
    Play.Stock(FindKinds.Pearl);

    BuildingTreeDialog dialog = Play.Open<BuildingTreeDialog>(BuildingTypes.TREE);
    Play.CloseMessages();
    CellControllerTree[] sockets = dialog.GetComponentsInChildren<CellControllerTree>();
    // Three sockets, one per tree level.
    Assert.Equal(3, sockets.Length);
    Play.Drag(Play.InVillage(FindKinds.Pearl), sockets[0]);

    Assert.Equal(1, Building(BuildingTypes.TREE).GetLevel());
    Assert.Null(Play.InVillage(FindKinds.Pearl));
    // Only the socket that took the pearl turns ACTIVE.
    Assert.Equal(new[] { CellStates.ACTIVE, CellStates.FREE, CellStates.FREE }, sockets.Select(s => s.state));
    Assert.True(warrior.parameters.health > hurt);
    Assert.True(Modal.IsOpened(), "the tree tells what it gives");
    Assert.True(finders.IsAvNextLevel());

    Play.CloseMessages();
    Play.Stock(FindKinds.Pearl, FindKinds.Pearl);
    Play.Drag(Play.InVillage(FindKinds.Pearl), sockets[1]);
    // The second and third pearls must each show their own level message, read as header and text.
    Assert.Equal(new[] { LangManager.I.S(LocalStrings.MESSAGE_TreeUpgrade2Level_h), LangManager.I.S(LocalStrings.MESSAGE_TreeUpgrade2Level_d) }, Said());
    Play.CloseMessages();
    Play.Drag(Play.InVillage(FindKinds.Pearl), sockets[2]);
    Assert.Equal(new[] { LangManager.I.S(LocalStrings.MESSAGE_TreeUpgrade3Level_h), LangManager.I.S(LocalStrings.MESSAGE_TreeUpgrade3Level_d) }, Said());
    Play.NoErrors();
  }

  [Fact]
  public void AHouseWhoseNextLevelWaitsForTheTreeShowsWhyInsteadOfItsUpgrade() {
    Play.NewGameAt(10);
    Building(BuildingTypes.SCOUTS).SetLevel(2);
    BuildingLiveHouseDialog dialog = Play.Open<BuildingLiveHouseDialog>(BuildingTypes.SCOUTS);
    Play.CloseMessages();

    // The scouts at level 2 are waiting for the tree, so asking for the upgrade opens a message
    // and leaves the citizen block shown with no upgrade block.
    dialog.ShowUpgrade();

    Assert.True(Modal.IsOpened());
    Assert.True(dialog.GetComponentInChildren<BuildingCitizenBlock>().gameObject.activeSelf);
    Assert.Null(dialog.GetComponentInChildren<BuildingUpgradeBlock>());
    Play.NoErrors();
  }

  [Fact]
  public void AFarmPlantsASeedGrowsItOverTurnsAndTheHarvestIsTaken() {
    Play.NewGameAt(10);
    Building(BuildingTypes.FARM).SetLevel(1);
    Play.Stock(FindKinds.Acorn);
    BuildingFarmDialog dialog = Play.Open<BuildingFarmDialog>(BuildingTypes.FARM);
    Play.CloseMessages();
    dialog.ShowFarm();
    BuildingFarmGarden[] gardens = dialog.GetComponentsInChildren<BuildingFarmGarden>(true);
    // At farm level 1 exactly one garden has a seed cell.
    Assert.Equal(1, gardens.Count(g => g.GetComponentInChildren<CellControllerFarmSeed>() != null));
    Play.Drag(Play.InVillage(FindKinds.Acorn), gardens[0].GetComponentInChildren<CellControllerFarmSeed>());
    Assert.Equal(0, CountInVillage(FindKinds.Acorn));
    // Once planted, garden 0 has no active seed cell, because GetComponentInChildren without true
    // skips inactive objects.
    Assert.Null(gardens[0].GetComponentInChildren<CellControllerFarmSeed>());

    // With farmGrowTime = 3, two turns leave the farm without attention, and the third turn raises
    // it.
    for (int turn = 1; turn < Settings.farmGrowTime; turn++) Play.EndTurn();
    Assert.False(Building(BuildingTypes.FARM).IsAttention());
    Play.EndTurn();
    Assert.True(Building(BuildingTypes.FARM).IsAttention());

    dialog = Play.Open<BuildingFarmDialog>(BuildingTypes.FARM);
    // Opening the farm clears the attention. The produce cell holds an acorn, and the garden's
    // seed cell holds an acorn again.
    Assert.False(Building(BuildingTypes.FARM).IsAttention());
    CellControllerFarmProduce produce = gardens[0].GetComponentInChildren<CellControllerFarmProduce>();
    Assert.Equal(FindKinds.Acorn, produce.GetFind().kind);
    Assert.Equal(FindKinds.Acorn, gardens[0].GetComponentInChildren<CellControllerFarmSeed>().GetFind().kind);
    Play.Drag(produce.GetFind(), Play.FreeVillageCell());
    Assert.True(produce.IsFree());
    Assert.Equal(1, CountInVillage(FindKinds.Acorn));
    Play.NoErrors();
  }

  [Fact]
  public void AFarmSeedCellTakesSeedsOnly() {
    Play.NewGameAt(10);
    Building(BuildingTypes.FARM).SetLevel(1);
    Play.Stock(FindKinds.Board);
    BuildingFarmDialog dialog = Play.Open<BuildingFarmDialog>(BuildingTypes.FARM);
    Play.CloseMessages();
    CellControllerFarmSeed seed = dialog.GetComponentInChildren<CellControllerFarmSeed>();

    // A board is not a seed, so it stays in the village and the seed cell stays free.
    Play.Drag(Play.InVillage(FindKinds.Board), seed);

    Assert.True(seed.IsFree());
    Assert.Equal(1, CountInVillage(FindKinds.Board));
    Play.NoErrors();
  }

  [Fact]
  public void AMarketTradesWhenThePlayersSideOfTheScalesWeighsEnough() {
    Play.NewGameAt(10);
    Play.Stock(FindKinds.Wood, FindKinds.Sapphire);
    BuildingMarketDialog dialog = Play.Open<BuildingMarketDialog>(BuildingTypes.MARKET);
    Play.CloseMessages();
    BuildingMarketPage page = dialog.GetComponentInChildren<BuildingMarketPage>();
    CellController[] offers = page.GetComponentInChildren<BuildingMarketAvailableCells>().GetComponentsInChildren<CellController>();
    CellController[] market = page.GetComponentInChildren<BuildingMarketTradingCells>().GetComponentsInChildren<CellController>();
    CellController[] player = page.GetComponentInChildren<BuildingMarketPlayerCells>().GetComponentsInChildren<CellController>();
    BuildingMarketScales scales = page.GetComponentInChildren<BuildingMarketScales>();
    // The market at this level starts with two offers, and an empty scale reads NoGoods.
    Assert.Equal(2, offers.Count(c => c.GetFind() != null));
    Assert.Equal(BuildingMarketScaleStates.NoGoods, scales.state);

    Find goods = offers[0].GetFind();
    // A good cannot be taken straight into the village before a trade, so it stays in its offer
    // cell.
    Play.Drag(goods, Play.FreeVillageCell());
    Assert.Same(goods, offers[0].GetFind());
    Play.Drag(goods, market[0]);
    Play.Drag(Play.InVillage(FindKinds.Wood), player[0]);
    // Wood alone weighs less than the good, so the scale reads MarketWin, and Trade leaves the
    // good on the market's side.
    Assert.Equal(BuildingMarketScaleStates.MarketWin, scales.state);
    page.Trade();
    Assert.Same(goods, market[0].GetFind());

    Play.Drag(player[0].GetFind(), Play.FreeVillageCell());
    Play.Drag(Play.InVillage(FindKinds.Sapphire), player[0]);
    Play.Frames(1);
    // Sapphire outweighs the good, so after Trade the good lies in the player's cell and the
    // sapphire in the market's cell.
    Assert.Equal(BuildingMarketScaleStates.PlayerWin, scales.state);
    page.Trade();

    Assert.Same(goods, player[0].GetFind());
    Assert.Equal(FindKinds.Sapphire, market[0].GetFind().kind);
    // Once bought, the good can be dragged into the village, which frees the player's cell.
    Play.Drag(goods, Play.FreeVillageCell());
    Assert.True(player[0].IsFree());
    Assert.Same(goods, Play.InVillage(goods.kind));
    Play.NoErrors();
  }

  /// <summary>The week's renewal and an upgrade of the market lay each new good in place of the unsold one.</summary>
  [Fact]
  public void TheMarketsNewGoodsTakeThePlaceOfTheUnsoldOnes() {
    Play.NewGameAt(10);
    BuildingMarketDialog dialog = Play.Open<BuildingMarketDialog>(BuildingTypes.MARKET);
    Play.CloseMessages();
    CellController[] offers = dialog.GetComponentInChildren<BuildingMarketAvailableCells>().GetComponentsInChildren<CellController>();
    Find unsold = offers[0].GetFind();
    dialog.CloseToVillage();
    // If dayOfWeek is 5, turns end on days 5, 6 and 7, which reaches the week's renewal.
    for (int day = WorldManager.Instance.worldTime.dayOfWeek; day <= 7; day++) Play.EndTurn();
    // The unsold good is destroyed, and Unity's == reports it as null.
    Assert.True(unsold == null);
    // Six offer cells: after the renewal, the first two hold exactly one new good each.
    Assert.Equal(new[] { 1, 1, 0, 0, 0, 0 }, FindsIn(offers));

    IBuildingUpgrade upgrade = Building(BuildingTypes.MARKET).upgrade;
    Play.Stock(upgrade.GetRequirements(0, 0), upgrade.GetRequirements(0, 1), upgrade.GetRequirements(0, 2));
    Play.Open<BuildingMarketDialog>(BuildingTypes.MARKET).ShowUpgrade();
    Upgrade(dialog);
    Assert.Equal(1, Building(BuildingTypes.MARKET).GetLevel());
    // The level 1 market fills four offer cells, each holding a single find.
    Assert.Equal(new[] { 1, 1, 1, 1, 0, 0 }, FindsIn(offers));
    Play.NoErrors();
  }

  [Fact]
  public void AWorkshopCraftsARecipeFromItsComponentsAndKeepsFindsInItsChest() {
    Play.NewGameAt(10);
    Building(BuildingTypes.WORKSHOP).SetLevel(1);
    Play.Stock(FindKinds.Stone, FindKinds.Wood, FindKinds.Rope);
    BuildingWorkshopDialog dialog = Play.Open<BuildingWorkshopDialog>(BuildingTypes.WORKSHOP);
    Play.CloseMessages();
    dialog.ShowCraft();
    BuildingWorkshopCraftTable table = dialog.GetComponentInChildren<BuildingWorkshopCraftTable>();
    CellControllerRecipe[] cells = table.GetComponentsInChildren<CellControllerRecipe>();
    Play.Drag(Play.InVillage(FindKinds.Stone), cells[0]);
    table.Craft();
    Play.Frames(60);
    // Stone alone matches no recipe, so crafting leaves it unchanged.
    Assert.Equal(FindKinds.Stone, cells[0].GetFind().kind);

    Play.Drag(Play.InVillage(FindKinds.Wood), cells[1]);
    Play.Tap(cells[0].GetFind());
    SpriteRenderer preview = (SpriteRenderer)SceneFiller.Get(SceneFiller.Get(table, "craftImage"), "findImage");
    // Before crafting, the preview shows the StoneAxe sprite for stone and wood.
    Assert.Same(FindsManager.Instance.GetFindSprite(FindKinds.StoneAxe), preview.sprite);
    table.Craft();
    Play.Frames(60);
    // The result replaces the first component, and the second component's cell is emptied.
    Assert.Equal(FindKinds.StoneAxe, cells[0].GetFind().kind);
    Assert.True(cells[1].IsFree());

    BuildingWorkshopChestPage[] pages = dialog.GetComponentsInChildren<BuildingWorkshopChestPage>(true);
    Assert.True(pages[0].gameObject.activeInHierarchy);
    // The chest's first page is active and keeps a dropped rope. Tapping that find opens the find
    // menu.
    Play.Drag(Play.InVillage(FindKinds.Rope), pages[0].GetComponentInChildren<CellController>());
    Assert.Equal(FindKinds.Rope, pages[0].GetComponentInChildren<CellController>().GetFind().kind);
    Play.Tap(pages[0].GetComponentInChildren<CellController>().GetFind());
    Assert.True(Play.Find<FindMenu>().gameObject.activeInHierarchy, "the menu went with a crafted find");
    // Next hides page 0 and shows page 1.
    dialog.GetComponentInChildren<WorkshopChestTabs>().Next();
    Assert.False(pages[0].gameObject.activeInHierarchy);
    Assert.True(pages[1].gameObject.activeInHierarchy);
    Play.NoErrors();
  }

  [Fact]
  public void TheCinemaUpgradesTheVillageStepByStep() {
    Play.NewGameAt(0);
    // A new object carrying BuildingUpgradeCinema is enough to start it. After 30 frames only the
    // finders have moved up, and after 900 more frames the later buildings have reached their
    // levels.
    new GameObject("cinema").AddComponent<BuildingUpgradeCinema>();
    Play.Frames(30);
    Assert.Equal(1, Building(BuildingTypes.FINDERS).GetLevel());
    Assert.Equal(0, Building(BuildingTypes.BARRACKS).GetLevel());
    Play.Frames(900);
    Assert.Equal(3, Building(BuildingTypes.WORKSHOP).GetLevel());
    Assert.Equal(2, Building(BuildingTypes.MARKET).GetLevel());
    Assert.Equal(1, Building(BuildingTypes.PRINCESS).GetLevel());
    Assert.False(Building(BuildingTypes.FINDERS).buildingView.IsAvTrollAtHomeMarker());
    Play.NoErrors();
  }

  [Fact]
  public void AFindIsDraggedFromABagToTheVillageAndBack() {
    Play.NewGameAt(10);
    ITroll finder = TrollsManager.Instance.finder;
    // The wood lands in the first free bag cell, which is bag[0].
    finder.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.Wood));
    BuildingLiveHouseDialog dialog = Play.Open<BuildingLiveHouseDialog>(BuildingTypes.FINDERS);
    Play.CloseMessages();
    CellControllerTrollInventory[] bag = dialog.GetComponentsInChildren<CellControllerTrollInventory>();
    Find wood = bag[0].GetFind();

    Play.Drag(wood, VillageCells.GetCells()[4]);
    Assert.Same(wood, VillageCells.GetCells()[4].GetFind());
    Assert.Equal(0, finder.inventory.GetFindsCount());

    // The bag cell index and the inventory index match: bag[7] is inventory slot 7.
    Play.Drag(wood, bag[7]);
    Assert.Same(wood, finder.inventory.GetFind(7));
    Assert.True(VillageCells.GetCells()[4].IsFree());

    // SendMessage calls the find's own mouse handlers. A lifted find sits at z -60, and a released
    // one sits back at -10.
    wood.gameObject.SendMessage("OnMouseDown");
    Assert.Equal(-60f, wood.transform.localPosition.z);
    wood.gameObject.SendMessage("OnMouseUp");
    Assert.Equal(-10f, wood.transform.localPosition.z);
    // A drop on nothing sends the find back to bag cell 7 at z -10.
    Play.DropOnNothing(wood);
    Assert.Same(wood, bag[7].GetFind());
    Assert.Equal(-10f, wood.transform.localPosition.z);

    // Closing the dialog keeps the find in the troll's inventory.
    dialog.CloseToVillage();
    Play.Frames(2);
    Assert.Same(wood, finder.inventory.GetFind(7));
    Play.NoErrors();
  }

  [Fact]
  public void FindsInTheVillageSwapPlaces() {
    Play.NewGameAt(0);
    Play.Stock(FindKinds.Wood, FindKinds.Stone);
    Find wood = Play.InVillage(FindKinds.Wood);
    Find stone = Play.InVillage(FindKinds.Stone);
    // A drag onto an occupied cell swaps the two finds: the asserts expect wood in cell 1 and
    // stone in cell 0.
    Play.Drag(wood, stone.cell);
    Assert.Same(wood, VillageCells.GetCells()[1].GetFind());
    Assert.Same(stone, VillageCells.GetCells()[0].GetFind());
    Play.NoErrors();
  }

  [Fact]
  public void ATrollEatsAFindDroppedOnItsPortraitAndItsHungerShowsIt() {
    Play.NewGameAt(10);
    ITroll warrior = TrollsManager.Instance.warrior;
    // Draining all power makes the warrior hungry, so eating has something to restore.
    warrior.parameters.DecreasePower(warrior.parameters.power);
    int attack = warrior.parameters.attack;
    Play.Stock(FindKinds.PotionAttack, FindKinds.Wood, FindKinds.Cowberry);
    BuildingLiveHouseDialog dialog = Play.Open<BuildingLiveHouseDialog>(BuildingTypes.BARRACKS);
    Play.CloseMessages();
    CellControllerTroll portrait = dialog.GetComponentInChildren<CellControllerTroll>();
    RectTransform hunger = (RectTransform)((Component)SceneFiller.Get(dialog.GetComponentInChildren<BuildingCitizenHunger>(), "line")).transform;
    float hungry = hunger.anchoredPosition.x;

    // Wood is not eaten: it stays in the village.
    Play.Drag(Play.InVillage(FindKinds.Wood), portrait);
    Assert.Equal(1, CountInVillage(FindKinds.Wood));

    // The cowberry is eaten, which brings power back to 1 and moves the hunger line to the right.
    Play.Drag(Play.InVillage(FindKinds.Cowberry), portrait);
    Assert.Null(Play.InVillage(FindKinds.Cowberry));
    Assert.Equal(1, warrior.parameters.power);
    Assert.True(hunger.anchoredPosition.x > hungry);

    // A potion dropped on the portrait raises attack.
    Play.Drag(Play.InVillage(FindKinds.PotionAttack), portrait);
    Assert.True(warrior.parameters.attack > attack);
    Play.NoErrors();
  }

  [Fact]
  public void AFindDroppedFromItsMenuIsGoneAfterTheConfirmation() {
    Play.NewGameAt(0);
    Play.Stock(FindKinds.Wood);
    Find wood = Play.InVillage(FindKinds.Wood);
    Play.Tap(wood);
    FindMenu menu = Play.Find<FindMenu>();
    Assert.True(menu.gameObject.activeInHierarchy);
    // Tapping a find opens its menu and puts its cell in the MENU_OPENED state.
    Assert.Equal(CellStates.MENU_OPENED, wood.cell.state);

    FindMenuItemDrop drop = menu.GetComponentInChildren<FindMenuItemDrop>();
    // Pressing and releasing Drop only asks for confirmation; the wood is removed after Accept,
    // and the menu then hides.
    drop.OnMouseDown();
    drop.OnMouseUp();
    Assert.NotNull(Play.InVillage(FindKinds.Wood));
    Modal.Accept();
    Play.Frames(2);

    Assert.Null(Play.InVillage(FindKinds.Wood));
    Assert.False(menu.gameObject.activeInHierarchy);
    Play.NoErrors();
  }

  [Fact]
  public void TheBookOpensFromTheInterfaceItsTabsAndPagesTurnAndAFindsPageOpens() {
    Play.NewGameAt(10);
    ScreenManager.Instance.interfaceBlock.OpenBook();
    Play.Frames(2);
    BookOfRecipesDialog book = ScreenManager.Instance.bookOfRecipes;
    Assert.Same(book, ScreenManager.Instance.currentScreen);

    Bookmark weapons = book.GetComponentsInChildren<Bookmark>().First(b => b.GetFindType() == FindTypes.WEAPON);
    weapons.OnMouseUp();
    BookContentsFind[] shown = book.GetComponentsInChildren<BookContentsFind>();
    Assert.NotEmpty(shown);
    BookContentsPageSelector pages = book.GetComponentInChildren<BookContentsPageSelector>();
    int count = FindsManager.Instance.dictionary.GetFindKinds(FindTypes.WEAPON, LevelManager.Instance.curLevel.num).Count;
    // Pages are a rounded-up division: 13 weapons at 6 per page gives (13 + 5) / 6 = 3 pages.
    Assert.Equal((count + shown.Length - 1) / shown.Length, pages.pagesCount);
    Assert.True(pages.pagesCount > 1);

    // Pages count from 1: Right goes to 2, then Left goes back to 1.
    pages.Right();
    Assert.Equal(2, pages.currentPage);
    pages.Left();
    Assert.Equal(1, pages.currentPage);

    // Opening a find replaces the contents with its page, and OpenShelf swaps them back.
    book.GetComponentsInChildren<BookContentsFind>()[0].OnMouseUp();
    BookPage page = book.GetComponentInChildren<BookPage>();
    Assert.NotNull(page);
    Assert.Null(book.GetComponentInChildren<BookContents>());
    book.OpenShelf();
    Assert.NotNull(book.GetComponentInChildren<BookContents>());
    Assert.Null(book.GetComponentInChildren<BookPage>());

    book.CloseDialog();
    Play.Frames(2);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Play.NoErrors();
  }

  [Fact]
  public void TheBookOpensOnAFindsPageFromTheFindsMenuAndGoesBackToTheBuilding() {
    Play.NewGameAt(10);
    Play.Stock(FindKinds.Bow);
    BuildingWallDialog wall = Play.Open<BuildingWallDialog>(BuildingTypes.WALL);
    Play.CloseMessages();
    Play.Tap(Play.InVillage(FindKinds.Bow));
    FindMenuItemOpenBook open = Play.Find<FindMenu>().GetComponentInChildren<FindMenuItemOpenBook>();
    open.OnMouseDown();
    open.OnMouseUp();
    Play.Frames(2);

    BookOfRecipesDialog book = ScreenManager.Instance.bookOfRecipes;
    Assert.Same(book, ScreenManager.Instance.currentScreen);
    BookPage page = book.GetComponentInChildren<BookPage>();
    Assert.Same(FindsManager.Instance.GetFindSprite(FindKinds.Bow), ((SpriteRenderer)SceneFiller.Get(page, "findImage")).sprite);
    // Only the active recipe images count. The Bow's recipe is Board and then Rope, in that order.
    SpriteRenderer[] recipe = ((SpriteRenderer[])SceneFiller.Get(page, "recipeImages")).Where(r => r.gameObject.activeSelf).ToArray();
    Assert.Equal(new[] { FindKinds.Board, FindKinds.Rope }.Select(FindsManager.Instance.GetFindSprite), recipe.Select(r => r.sprite));

    // Closing the book returns to the wall dialog it was opened from.
    book.CloseDialog();
    Play.Frames(2);
    Assert.Same(wall, ScreenManager.Instance.currentScreen);

    // The wall's upgrade cell asks for Wood, and clicking it opens the book on that find, with the
    // same BookPage object now showing Wood.
    wall.GetComponentInChildren<CellControllerUpgrade>().OnMouseUp();
    Play.Frames(2);
    Assert.Same(book, ScreenManager.Instance.currentScreen);
    Assert.Same(FindsManager.Instance.GetFindSprite(FindKinds.Wood), ((SpriteRenderer)SceneFiller.Get(page, "findImage")).sprite);
    Play.NoErrors();
  }

  [Fact]
  public void ABookNotYetOpenToThePlayerOnlyTellsAboutTheFind() {
    Play.NewGameAt(0);
    // At level 0 the book is not open to the player, so the menu's book item only opens a message.
    Assert.False(LevelManager.Instance.IsAvBookOfRecipes());
    Play.Stock(FindKinds.Wood);
    Play.Tap(Play.InVillage(FindKinds.Wood));
    FindMenuItemOpenBook open = Play.Find<FindMenu>().GetComponentInChildren<FindMenuItemOpenBook>();
    open.OnMouseDown();
    open.OnMouseUp();
    Play.Frames(2);
    Assert.NotSame(ScreenManager.Instance.bookOfRecipes, ScreenManager.Instance.currentScreen);
    Assert.True(Modal.IsOpened());
    Play.NoErrors();
  }

  [Fact]
  public void TheWorkshopsBookButtonOpensTheBookAndItGoesBackToTheWorkshop() {
    Play.NewGameAt(10);
    Building(BuildingTypes.WORKSHOP).SetLevel(1);
    BuildingWorkshopDialog dialog = Play.Open<BuildingWorkshopDialog>(BuildingTypes.WORKSHOP);
    Play.CloseMessages();
    // The workshop's book button opens the book, and closing the book returns to the workshop.
    dialog.GetComponentInChildren<ButtonBookController>().OnMouseUp();
    Play.Frames(2);
    Assert.Same(ScreenManager.Instance.bookOfRecipes, ScreenManager.Instance.currentScreen);
    ScreenManager.Instance.bookOfRecipes.CloseDialog();
    Play.Frames(2);
    Assert.Same(dialog, ScreenManager.Instance.currentScreen);
    Play.NoErrors();
  }

  /// <summary>Each house shows its buy button and no bonus until a purchase, then the bonus in its place.</summary>
  [Fact]
  public void ACitizensBonusIsNotHadWithoutPaying() {
    Play.NewGameAt(10);
    CitizenDonateView view = null;
    // Each house must start with its buy button shown and its bonus hidden. After the loop, view
    // is the finders' view.
    foreach (BuildingTypes type in new[] { BuildingTypes.BARRACKS, BuildingTypes.SCOUTS, BuildingTypes.FINDERS }) {
      view = Play.Open<BuildingLiveHouseDialog>(type).GetComponentInChildren<CitizenDonateView>();
      Assert.True(((GameObject)SceneFiller.Get(view, "buttonDonate")).activeSelf, type + " hides its buy button");
      Assert.False(((Component)SceneFiller.Get(view, "donatedView")).gameObject.activeSelf, type + " shows its bonus");
    }
    Play.CloseMessages();
    // Without a purchase, Buy asks and Accept goes through, but nothing is bought: the button
    // stays and the offline check reports no purchase.
    view.Buy();
    Assert.True(Modal.IsOpened());
    Modal.Accept();
    Play.Frames(5);
    Assert.False(DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck());
    Assert.True(((GameObject)SceneFiller.Get(view, "buttonDonate")).activeSelf);
    // The finally clears the test purchase even when an assert throws, so later tests do not start
    // with premium bought.
    try {
      PurchaseManager.MarkBoughtForTest(DonateKeysGP.premium);
      view.Buy();
      Modal.Accept();
      Play.Frames(5);
      Assert.False(((GameObject)SceneFiller.Get(view, "buttonDonate")).activeSelf);
      Assert.True(((Component)SceneFiller.Get(view, "donatedView")).gameObject.activeSelf);
    } finally {
      PurchaseManager.ClearBoughtForTest();
    }
    Play.NoErrors();
  }

  /// <summary>The donation offer's review button thanks the player once.</summary>
  [Fact]
  public void AReviewIsThankedOnce() {
    Play.NewGameAt(0);
    ScreenManager.Instance.interfaceBlock.OpenDonate();
    Play.Frames(30);
    Play.Find<DonateDialog>().HelpPlayMarket();
    Play.Frames(30);
    // The review button sets isReviewAsked and shows a thanks message. Once it is closed, no
    // second message follows.
    Assert.True(DonateManager.Instance.GetSaveStructure().isReviewAsked);
    Assert.True(Modal.IsOpened());
    Modal.Close();
    Play.Frames(2);
    Assert.False(Modal.IsOpened(), "a second thanks");
    Play.NoErrors();
  }
}
