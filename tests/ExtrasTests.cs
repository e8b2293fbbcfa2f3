/*
 * Xunit tests for the game's side features: the text quest, a scene dialog, map events and their
 * marks, the academy quest sector, weather and its wishes, and donations. Private helpers read
 * hidden fields by reflection or SceneFiller.Get, tap the same views a player would, and step
 * frames so animations finish before the next assert. Quest returns TQManager's private quest so
 * its current scene and player can be checked. Choose taps an offered action by its position in
 * that scene's action list, then closes the result page. Most map tests restrict the level to one
 * event with AllowOnlyEvent and find tappable actions with ShownAction.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ExtrasTests {
  private static TQQuest Quest() {
    // Reads the private instance field by name; if no such field exists, GetField returns null and
    // the call throws a NullReferenceException.
    return (TQQuest)typeof(TQManager).GetField("quest", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TQManager.Instance);
  }

  /// <summary>Taps the quest's action button that shows this action, then the result page's Next.</summary>
  private static void Choose(TQActionKinds action) {
    TQScreen screen = ScreenManager.Instance.tqScreen;
    // Only views under the parameters page count, so action views elsewhere on the quest screen
    // are not picked.
    TQActionView[] shown = screen.GetComponentsInChildren<TQActionView>()
      .Where(v => v.GetComponentInParent<TQSceneViewActPars>() != null).ToArray();
    // The action's index in the scene's list selects the view at the same position, which assumes
    // the views are shown in list order.
    int index = Quest().curScene.GetActions().IndexOf(action);
    Assert.True(index >= 0, action + " is not offered in " + Quest().curScene.GetType().Name);
    // The count check guards that index mapping: if the views and the list differ in length, the
    // position would point at the wrong button.
    Assert.Equal(Quest().curScene.GetActions().Count, shown.Length);
    shown[index].OnClick();
    Play.Frames(20);
    // The result page must be dismissed with Next before the next scene's actions appear.
    screen.GetComponentInChildren<TQSceneViewActRes>().OnNextClick();
    Play.Frames(20);
  }

  /// <summary>How many icons of the player's parameter the quest's page shows lit.</summary>
  private static int ShownPar(string par) {
    TQSceneViewActPars pars = ScreenManager.Instance.tqScreen.GetComponentInChildren<TQSceneViewActPars>();
    TQPlayerParsView view = (TQPlayerParsView)SceneFiller.Get(pars, par);
    Sprite lit = (Sprite)SceneFiller.Get(view, "active");
    // Counts the value icons whose sprite is the lit one; a parameter of 2 should show two lit
    // icons.
    return ((SpriteRenderer[])SceneFiller.Get(view, "values")).Count(r => r.sprite == lit);
  }

  /// <summary>The description that the quest's page shows.</summary>
  private static string ShownDescription() {
    TQSceneViewActDetails details = ScreenManager.Instance.tqScreen.GetComponentInChildren<TQSceneViewActDetails>();
    return ((UnityEngine.UI.Text)SceneFiller.Get(details, "description")).text;
  }

  private static void NextInterlude() {
    ScreenManager.Instance.tqScreen.GetComponentInChildren<TQInterludeView>().OnNextClick();
    Play.Frames(20);
  }

  [Fact]
  public void TextQuestLevelPlaysQuestOneToItsEndAndUploadsItsAchievementOnce() {
    // Level 17 opens the text quest at once, on its intro scene.
    Play.NewGameAt(17);
    Assert.True(TQManager.Instance.isActiveQuest);
    Assert.Same(ScreenManager.Instance.tqScreen, ScreenManager.Instance.currentScreen);
    Assert.IsType<TQ_Q1S0_intro>(Quest().curScene);
    NextInterlude();
    Assert.IsType<TQ_Q1S1_torture>(Quest().curScene);
    // The menu opened from the quest continues back to it.
    ScreenManager.Instance.currentScreen.ProcessBackButton();
    Play.Frames(30);
    ScreenManager.Instance.mainMenuScreen.Continue();
    Play.Frames(30);
    Assert.Same(ScreenManager.Instance.tqScreen, ScreenManager.Instance.currentScreen);
    Choose(TQActionKinds.Q1S1A1_LookAround);
    // Looking around in the cell finds the health potion that a later action gives away.
    Assert.True(Quest().player.IsFind(TQFindKinds.HealthPotion));
    Choose(TQActionKinds.Q1S1A0_Wait);
    Choose(TQActionKinds.Q1S1A4_GivePotion);
    // After the potion is given, attack must be 2 both in the player's props and in the lit icons,
    // with health shown as 1.
    Assert.Equal(2, Quest().player.props.attack);
    Assert.Equal(2, ShownPar("attack"));
    Assert.Equal(1, ShownPar("health"));
    // From here on each choice moves to the next scene, down to the final one.
    Choose(TQActionKinds.Q1S2A_AttackSword);
    Choose(TQActionKinds.Q1S5A_LookAround);
    Choose(TQActionKinds.Q1S5A_GiveAcorn);
    Choose(TQActionKinds.Q1S5A_AskForFight);
    Choose(TQActionKinds.Q1S5A_AttackGuardPrisonOpen);
    Choose(TQActionKinds.Q1S6A_LookAround);
    Choose(TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblers);
    Choose(TQActionKinds.Q1S7A_AskForCrystal);
    Choose(TQActionKinds.Q1S7A_AgreeToRiddles);
    Choose(TQActionKinds.Q1S7A_Answer_WisdomOfAncestors);
    Assert.IsType<TQ_Q1S8_final>(Quest().curScene);
    // The level is kept so that finishing the quest can be shown to advance it by exactly one.
    int level = LevelManager.Instance.curLevel.num;
    Choose(TQActionKinds.Q1S8A_TakeCrystal);
    // Eighty frames let the quest's closing transition finish before the village is checked.
    Play.Frames(80);
    Assert.False(TQManager.Instance.isActiveQuest);
    Assert.Equal(level + 1, LevelManager.Instance.curLevel.num);
    Assert.True(TrollsManager.Instance.scout.inventory.HasFind(FindKinds.WinterSpiderCoat));
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Assert.False(ScreenManager.Instance.tqScreen.gameObject.activeSelf);
    // The quest's achievement is uploaded once, and not again with the turns after it.
    Assert.Equal(new[] { "ACHIEVEMENT_ID_DIPLOMAT" }, Play.Uploads());
    Play.ReadDialog();
    // Back on the map goes to the village, not to the main menu.
    ScreenManager.Instance.interfaceBlock.OpenMap();
    Play.Frames(5);
    // Escape stands for the platform back button here.
    EngineHost.PressKey(KeyCode.Escape);
    Play.Frames(5);
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Play.EndTurn();
    // The same single upload after an extra turn shows the achievement is not sent again.
    Assert.Equal(new[] { "ACHIEVEMENT_ID_DIPLOMAT" }, Play.Uploads());
    Play.NoErrors();
  }

  [Fact]
  public void TextQuestDeathRestartsAndThirdDeathMaySkipForAPearl() {
    Play.NewGameAt(17);
    // The quest is died three times in a row; each restart begins at the intro with health 1.
    for (int death = 1; death <= 3; death++) {
      NextInterlude();
      Assert.Equal(1, Quest().player.props.health);
      if (death == 1) {
        // Through the guard into the cell, which shows its first text; back from its leader, the later one.
        Choose(TQActionKinds.Q1S1A0_Wait);
        Choose(TQActionKinds.Q1S1A3_Ask);
        Choose(TQActionKinds.Q1S2A_AskGuard);
        Assert.Equal(LangManager.I.S(TQLocalStrings.Q1S3_Description), ShownDescription());
        Choose(TQActionKinds.Q1S3A_AskAboutPlace);
        Choose(TQActionKinds.Q1S3A_AskGoToTheLeader);
        Choose(TQActionKinds.Q1S4A_AskWhoAreYou);
        Choose(TQActionKinds.Q1S4A_GoToCorner);
        Assert.Equal(LangManager.I.S(TQLocalStrings.Q1S3_DescriptionNotFirstAction), ShownDescription());
        Choose(TQActionKinds.Q1S3A_Knoking);
      } else {
        // Later deaths take the direct route that costs the last point of health.
        Choose(TQActionKinds.Q1S1A2_Cry_NoHealth);
      }
      Assert.IsType<TQ_Q1S_Death>(Quest().curScene);
      Assert.Equal(0, Quest().player.props.health);
      // Skip is offered only on the third death: true when death is 3, false on deaths 1 and 2.
      Assert.Equal(death == 3, Quest().curScene.GetActions().Contains(TQActionKinds.Q1SDeathA_Skip));
      if (death < 3) {
        // Next on the death scene restarts the quest from its intro.
        Choose(TQActionKinds.Q1SDeathA_Next);
        Assert.IsType<TQ_Q1S0_intro>(Quest().curScene);
      }
    }
    // Skipping ends the quest with a pearl instead of its usual reward.
    Choose(TQActionKinds.Q1SDeathA_Skip);
    Play.Frames(80);
    Assert.False(TQManager.Instance.isActiveQuest);
    Assert.True(TrollsManager.Instance.scout.inventory.HasFind(FindKinds.Pearl));
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Assert.False(ScreenManager.Instance.tqScreen.gameObject.activeSelf);
    Play.NoErrors();
  }

  /// <summary>Level 5's dialog tapped on every 1.2 s: each line shows once, in order, on its side.</summary>
  [Fact]
  public void ASceneDialogReadAtANormalPaceShowsEachLineOnItsSide() {
    Play.NewGameAt(3);
    LevelManager.Instance.SetupLevel(4);
    ScreenManager.Instance.interfaceBlock.ShowCurrentDialog();
    SceneDialogView view = Play.Find<SceneDialogView>();
    LocalStrings[] lines = {
      LocalStrings.DIALOG_L5S1, LocalStrings.DIALOG_L5S2, LocalStrings.DIALOG_L5S3, LocalStrings.DIALOG_L5S4,
      LocalStrings.DIALOG_L5S5, LocalStrings.DIALOG_L5S6, LocalStrings.DIALOG_L5S7, LocalStrings.DIALOG_L5S8
    };
    for (int i = 0; i < lines.Length; i++) {
      // The first line shows without a tap; each later one needs ShowNextMessage.
      if (i > 0) view.ShowNextMessage();
      Play.Frames(60);
      // Even lines belong to the left party and odd ones to the right; for example, i = 3 reads
      // the right party's message.
      object side = SceneFiller.Get(SceneFiller.Get(view, i % 2 == 0 ? "partyLeft" : "partyRight"), "message");
      Assert.Equal(LangManager.I.S(lines[i]), ((UnityEngine.UI.Text)SceneFiller.Get(side, "messageText")).text);
    }
    Play.ReadDialog();
    Play.NoErrors();
  }

  private static ActionView ShownAction<T>(System.Func<Sector, bool> where) where T : IAction {
    // Searches every root object for an Allowed action of type T whose sector passes the
    // predicate; it returns null if none is found, so callers either assert it or fail on the
    // touch.
    return EngineHost.rootObjects.SelectMany(r => r.GetComponentsInChildren<ActionView>())
      .FirstOrDefault(v => v.action is T && v.action.state == ActionStates.Allowed && where(v.action.sector));
  }

  /// <summary>The level as if it named only this map event (its setup's own list, cut down).</summary>
  private static void AllowOnlyEvent(MapEventTypes e) {
    // The level's private setup is reached by reflection, and only its list of allowed map events
    // is replaced.
    ILevelSetup setup = (ILevelSetup)typeof(Level).GetField("levelSetup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(LevelManager.Instance.curLevel);
    setup.avMapEvents = new System.Collections.Generic.List<MapEventTypes> { e };
  }

  /// <summary>
  /// The treasure event may give any one of these finds, so the check accepts whichever was given.
  /// </summary>
  private static readonly FindKinds[] treasures = {
    FindKinds.GoldenCoin, FindKinds.GoldBar, FindKinds.Sapphire, FindKinds.GoldenNecklace, FindKinds.GoldenNecklaceWithSapphire
  };

  [Fact]
  public void MapEventFiresOnASectorAndDoesItsEffect() {
    Play.NewGameAt(5);
    AllowOnlyEvent(MapEventTypes.Treasure);
    ITroll scout = TrollsManager.Instance.scout;
    Play.Select(TrollTypes.SCOUT);
    // An empty, unfogged sector is needed so that setting a Question find there makes it an event
    // mark.
    ActionView go = ShownAction<ActionGo>(s => s.resource.IsEmtpy() && !s.walkPlace.IsFog());
    Assert.NotNull(go);
    Sector sector = go.action.sector;
    sector.resource.SetFindKind(FindKinds.Question);
    go.ProcessTouch();
    Play.Frames(30);
    // The scout must reach the marked sector, and arriving must open the event and clear the mark.
    Assert.Same(sector, scout.walker.sector);
    MapEventView view = Play.Find<MapEventView>();
    Assert.True(view.gameObject.activeSelf);
    Assert.False(sector.resource.IsMapEvent());
    // Tapping the card reveals the event; a background press then closes the view and applies the
    // effect.
    view.GetComponentInChildren<MapEventCardView>().OnClick();
    Play.Frames(60);
    view.BGPress();
    Play.Frames(60);
    Assert.False(view.gameObject.activeSelf);
    Assert.Contains(treasures, k => scout.inventory.HasFind(k));

    // A frosty paw freezes the troll and shows it in its ice at once.
    AllowOnlyEvent(MapEventTypes.FrostyPaw);
    ITroll finder = TrollsManager.Instance.finder;
    // The hill must be mountains, free, empty and at a radius above 1.
    Sector hill = MapManager.Instance.sectorsStructure.GetAllSectors().First(s => s != null && s.surface.surfaceType == SurfaceTypes.Mountains
      && s.walkPlace.walker == null && s.resource.IsEmtpy() && s.position.radius > 1);
    // The finder is put on a free neighbour other than the hill itself, so the hill is one step
    // away.
    finder.SetupPosition(MapManager.Instance.sectorsStructure.GetNeighbours(hill, 1).First(s => s != null && s.walkPlace.walker == null && s != hill));
    Play.Select(TrollTypes.FINDER);
    hill.resource.SetFindKind(FindKinds.Question);
    // Any allowed action on the hill will do; touching it moves the finder onto the mark.
    ShownAction<IAction>(s => s == hill).ProcessTouch();
    Play.Frames(30);
    view.GetComponentInChildren<MapEventCardView>().OnClick();
    Play.Frames(60);
    view.BGPress();
    Play.Frames(60);
    // Passing true finds the ice view even while inactive, so the assert fails only if it is not
    // switched on.
    Assert.True(finder.walker.GetView().GetComponentInChildren<TrollWalkerViewCocoon>(true).gameObject.activeSelf, "the frozen finder shows no ice");
    Play.NoErrors();
  }

  private static int StumpsAround(Sector sector) {
    // Counts the stump enemies on the sectors one step around the given one.
    return MapManager.Instance.sectorsStructure.GetNeighbours(sector, 1)
      .Count(s => s != null && s.walkPlace.GetEnemy() != null && s.walkPlace.GetEnemy().properties.kind == EnemyKinds.Stump);
  }

  [Fact]
  public void MapEventMarksAppearDayByDayOnlyWhereTheLevelAllowsEventsAndUpToTheirLimit() {
    Play.NewGameAt(0);
    // Level 0 allows no map events, so even sixty turns must leave no mark.
    for (int day = 0; day < 60; day++) MapEventsManager.Instance.ProcessTurn();
    Assert.Empty(Marks());

    Play.EnterLevel(5);
    AllowOnlyEvent(MapEventTypes.StrengthTree);
    // Each day a mark comes with MARK_PROB percent: after 60 days the limit is reached but for a chance of about 1e-7.
    for (int day = 0; day < 60; day++) MapEventsManager.Instance.ProcessTurn();
    Sector[] marks = Marks();
    // The number of marks must stop exactly at the limit, never beyond it.
    Assert.Equal(MapEventsDictionary.MAX_MARKS, marks.Length);
    // Marks appear only on forest, field or river sectors and never under a walker.
    Assert.All(marks, s => Assert.Contains(s.surface.surfaceType, new[] { SurfaceTypes.Forest, SurfaceTypes.Field, SurfaceTypes.River }));
    Assert.All(marks, s => Assert.Null(s.walkPlace.walker));
    Play.NoErrors();
  }

  private static Sector[] Marks() {
    return MapManager.Instance.sectorsStructure.GetAllSectors().Where(s => s != null && s.resource.IsMapEvent()).ToArray();
  }

  [Fact]
  public void QuestSectorQuestIsOpenedAndAnswered() {
    Play.NewGameAt(27);
    // The academy quest starts with four events, one per visit.
    MapQuest quest = QuestManager.Instance.quests.GetQuest(SurfaceTypes.QuestAcademy);
    Assert.Equal(4, quest.GetEventsCount());
    Sector academy = MapManager.Instance.sectorsStructure.GetAllSectors().First(s => s != null && s.surface.surfaceType == SurfaceTypes.QuestAcademy);
    ITroll scout = TrollsManager.Instance.scout;
    // The scout is placed on the academy so that its research action is offered there.
    scout.SetupPosition(academy);
    Play.Select(TrollTypes.SCOUT);
    ActionView research = ShownAction<ActionResearchQuest>(s => s == academy);
    Assert.NotNull(research);
    int power = scout.parameters.power;
    int stumps = StumpsAround(academy);
    research.ProcessTouch();
    Play.Frames(10);
    QuestSectorDialog dialog = Play.Find<QuestSectorDialog>();
    Assert.True(dialog.gameObject.activeSelf);
    // Research costs five power but never goes below zero; for example, power 3 becomes 0.
    Assert.Equal(System.Math.Max(0, power - 5), scout.parameters.power);
    Assert.Equal(4, dialog.GetComponentsInChildren<QuestSectorDialogCard>().Length);
    QuestSectorDialogCard card = dialog.GetComponentInChildren<QuestSectorDialogCard>();
    card.OnClick();
    Play.Frames(5);
    // A second tap during the flip does not close the dialog before the card has shown.
    card.OnClick();
    Play.Frames(115);
    Assert.True(dialog.gameObject.activeSelf);
    Assert.True(dialog.isCardShowed);
    dialog.BGPress();
    Play.Frames(60);
    Assert.False(dialog.gameObject.activeSelf);
    // Reading one card uses up one event, leaving three, with the mace event next.
    Assert.Equal(3, quest.GetEventsCount());
    Assert.Equal(MapEventTypes.FindMace, quest.GetNexEvent());
    // The event also spawns one more stump next to the academy.
    Assert.Equal(stumps + 1, StumpsAround(academy));
    Play.NoErrors();
  }

  [Fact]
  public void QuestSectorsLastEventFinishesTheQuestAndTheLevel() {
    Play.NewGameAt(27);
    Sector academy = MapManager.Instance.sectorsStructure.GetAllSectors().First(s => s != null && s.surface.surfaceType == SurfaceTypes.QuestAcademy);
    ITroll scout = TrollsManager.Instance.scout;
    scout.SetupPosition(academy);
    QuestSectorDialog dialog = Play.Find<QuestSectorDialog>();
    MapQuest quest = QuestManager.Instance.quests.GetQuest(SurfaceTypes.QuestAcademy);
    for (int visit = 4; visit >= 1; visit--) {
      // Each visit of the sector (ActionResearchQuest) shows one card a remaining event, with that event's text.
      QuestManager.Instance.OpenQuestDialog(academy);
      Play.Frames(10);
      Assert.Equal(visit, dialog.GetComponentsInChildren<QuestSectorDialogCard>().Length);
      // The text is taken before the click, because reading the card moves the quest on to its
      // next event.
      string text = MapEventsManager.Instance.mapEventsDictionary.GetMapEvent(quest.GetNexEvent()).Description;
      dialog.GetComponentInChildren<QuestSectorDialogCard>().OnClick();
      Play.Frames(120);
      Assert.Equal(text, ((UnityEngine.UI.Text)SceneFiller.Get(dialog.GetComponentInChildren<QuestSectorCardDescription>(), "description")).text);
      dialog.BGPress();
      Play.Frames(60);
    }
    // After the fourth visit the quest is gone, both of its finds are in the scout's inventory,
    // and the level moves from 27 to 28.
    Assert.True(scout.inventory.HasFind(FindKinds.Mace));
    Assert.True(scout.inventory.HasFind(FindKinds.Scroll));
    Assert.False(QuestManager.Instance.quests.IsQuest(SurfaceTypes.QuestAcademy));
    Assert.Equal(28, LevelManager.Instance.curLevel.num);
    Assert.Equal(new[] { "ACHIEVEMENT_ID_INDIANA" }, Play.Uploads());
    Play.NoErrors();
  }

  [Fact]
  public void WeatherWorsensByTheDifficultysDaysAndAGrantedWishImprovesIt() {
    Play.NewGameAt(28);
    WeatherState weather = WeatherManager.Instance.weather;
    // Level 28 starts with clouds and a wish already set.
    Assert.Equal(WeatherTypes.Clouds, weather.weatherType);
    Assert.NotEqual(FindKinds.None, WeatherManager.Instance.wishes.wish);
    int days = DifficultManager.Instance.difLevel.daysUntillBadWeatherMax;
    // With days at 5, four turns keep the clouds and the fifth turn brings the storm.
    for (int day = 1; day < days; day++) {
      Play.EndTurn();
    }
    Assert.Equal(WeatherTypes.Clouds, weather.weatherType);
    Play.EndTurn();
    Assert.Equal(WeatherTypes.Storm, weather.weatherType);
    // The storm brings a step penalty of one.
    Assert.Equal(-1, weather.GetStepBuff());

    // The scout brings the wish (a new one with the new weather) to the wizard and talks to him.
    FindKinds wish = WeatherManager.Instance.wishes.wish;
    Enemy wizard = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies().First(e => e.properties.kind == EnemyKinds.WizardEvil);
    Sector place = MapManager.Instance.sectorsStructure.GetNeighbours(wizard.walker.sector, 1)
      .First(s => s != null && s.walkPlace.walker == null && !s.storm.isStorm && s.surface.surfaceType != SurfaceTypes.Village);
    ITroll scout = TrollsManager.Instance.scout;
    scout.SetupPosition(place);
    scout.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(wish));
    Play.Select(TrollTypes.SCOUT);
    ShownAction<ActionTalk>(s => s == wizard.walker.sector).ProcessTouch();
    Play.Frames(30);
    Play.CloseMessages();
    Assert.Equal(WeatherTypes.Clouds, weather.weatherType);
    // Granting the wish sets the weather back to clouds, resets the countdown to the full number
    // of days and takes the wish find away.
    Assert.Equal(days, weather.daysUntillBadWeather);
    Assert.False(scout.inventory.HasFind(wish));
    Play.NoErrors();
  }

  [Fact]
  public void DonationFailsUnpaidAndGoesThroughOnceBought() {
    // The finally block clears the test purchase, so no later test starts with a bought item.
    try {
      Play.Start();
      Play.NewGame();
      Play.ReadDialog();
      // The button shows from the first paid level on, while nothing is bought.
      GameObject button = (GameObject)SceneFiller.Get(ScreenManager.Instance.interfaceBlock, "buttonDonate");
      bool shownOnTheFirstLevel = button.activeSelf;
      Play.EnterLevel(10);
      // The donate button is hidden on the first level and appears at level 10.
      Assert.Equal(new[] { false, true }, new[] { shownOnTheFirstLevel, button.activeSelf });
      ScreenManager.Instance.interfaceBlock.OpenDonate();
      Play.Frames(30);
      DonateDialog dialog = Play.Find<DonateDialog>();
      Assert.True(DonateManager.Instance.isActiveDialog);
      // Without a purchase, Help1 leaves the dialog open, opens no modal and marks nothing as
      // donated.
      dialog.Help1();
      Play.Frames(30);
      Assert.True(DonateManager.Instance.isActiveDialog);
      Assert.False(Play.Find<ModalDialog>().IsOpened());
      Assert.False(DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck());
      Assert.False(DonateManager.Instance.GetSaveStructure().isDonated);

      // Marking the premium key as bought lets the same tap go through: the dialog closes, a modal
      // opens and the save records the donation.
      PurchaseManager.MarkBoughtForTest(DonateKeysGP.premium);
      dialog.Help1();
      Play.Frames(60);
      Assert.False(DonateManager.Instance.isActiveDialog);
      Assert.True(Play.Find<ModalDialog>().IsOpened());
      Assert.True(DonateManager.Instance.GetSaveStructure().isDonated);
      Play.NoErrors();
    } finally {
      PurchaseManager.ClearBoughtForTest();
    }
  }
}
