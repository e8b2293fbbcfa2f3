/*
 * Xunit tests that drive the game through its own screens, dialogs and managers, then assert on
 * the managers' singleton state. They cover a save written and reloaded, difficulty chosen at the
 * start or mid-game, broken save files, the language and sound switches, screen navigation and the
 * preload scene. Tests step the engine with Play.Frames so animations settle before each assert,
 * and every test ends with Play.NoErrors. State serialises the whole live game into XML text so
 * two moments compare as plain strings, and Saved reads the save.xml inside a data folder that
 * Play.Start returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;
using Xunit;

/// <summary>
/// The first jobs from the start: saving and continuing, the main menu, the difficulty and options
/// dialog, the language, the sound, the screens and the pre-load scene.
/// </summary>
public class CoreJobsTests {
  /// <summary>The whole game as the save would write it now.</summary>
  static string State() {
    lGameState state = new lGameState();
    // The state is filled from the live managers before serialising, so equal strings from two
    // calls mean every serialised field matched at once.
    state.SetupFromCurrentGameState();
    StringWriter w = new StringWriter();
    new XmlSerializer(typeof(lGameState)).Serialize(w, state);
    return w.ToString();
  }

  /// <summary>
  /// Reads what reached disk without loading it into the game, using the same serialiser type as
  /// State; the using block closes the stream even if deserialising throws.
  /// </summary>
  static lGameState Saved(string data) {
    using (FileStream s = File.OpenRead(Path.Combine(data, "save.xml"))) {
      return (lGameState)new XmlSerializer(typeof(lGameState)).Deserialize(s);
    }
  }

  /// <summary>
  /// Looks up a named member of the interface block through SceneFiller.Get; the cast throws if
  /// that member holds something other than a GameObject.
  /// </summary>
  static GameObject Part(string field) {
    return (GameObject)SceneFiller.Get(ScreenManager.Instance.interfaceBlock, field);
  }

  /// <summary>Selects the troll on the map's panel and taps the first place it may go to.</summary>
  static void Move(ITroll troll) {
    ScreenManager.Instance.interfaceBlock.OpenMap();
    // Passing true includes inactive panel entries, so the troll is found even when its entry is
    // hidden; OnMouseDown selects it.
    ScreenManager.Instance.mapScreen.GetComponentsInChildren<TrollPanelTroll>(true).First(t => t.GetTroll() == troll).OnMouseDown();
    // A few frames let the selection lay out its action views before they are searched.
    Play.Frames(5);
    // Only views active in the hierarchy (false) with an Allowed ActionGo qualify; First throws if
    // there are none, which fails the test.
    ActionView go = ScreenManager.Instance.mapScreen.GetComponentsInChildren<ActionView>(false)
      .First(a => a.action is ActionGo && a.action.state == ActionStates.Allowed);
    go.ProcessTouch();
    // Twenty frames let the walk finish before the caller reads the troll's sector.
    Play.Frames(20);
  }

  [Fact]
  public void ASavedGameContinuesOnTheNextStart() {
    // The returned data folder is kept so the later Play.Start(data) reads the save this run
    // writes.
    string data = Play.Start();
    Play.NewGame(DifKinds.Hard);
    Play.ReadDialog();
    // The first level ends when the scout has walked its power away; the second one's dialog brings the clock.
    Move(TrollsManager.Instance.scout);
    Move(TrollsManager.Instance.scout);
    ScreenManager.Instance.interfaceBlock.OpenVillage();
    ScreenManager.Instance.interfaceBlock.OpenSceneDialog();
    Play.ReadDialog();
    Assert.Equal(1, LevelManager.Instance.curLevel.num);
    Assert.True(ScreenManager.Instance.interfaceBlock.GetClock().gameObject.activeInHierarchy);

    // Each setting below is changed in the running game so the reload can show it survived: sound
    // off, the review asked through the donate dialog, and a Board find in cell 2.
    ScreenManager.Instance.interfaceBlock.OpenMenu();
    ScreenManager.Instance.mainMenuScreen.SwitchSound();
    ScreenManager.Instance.mainMenuScreen.Continue();
    ScreenManager.Instance.interfaceBlock.OpenDonate();
    Play.Find<DonateDialog>().HelpPlayMarket();
    Play.Frames(30);
    Play.ReadDialog();
    ScreenManager.Instance.interfaceBlock.cells.CreateFind(FindKinds.Board, 2);
    // The warrior's starting sector is kept to prove it really moved.
    Sector home = TrollsManager.Instance.warrior.walker.sector;
    Move(TrollsManager.Instance.warrior);
    Play.EndTurn();
    Assert.Equal(2, WorldManager.Instance.worldTime.daySinceBegin);
    Sector warriorAt = TrollsManager.Instance.warrior.walker.sector;
    Assert.NotSame(home, warriorAt);
    // Snapshot of the whole game just before the restart.
    string before = State();

    // Restarting from the same folder loads the save; comparing the full serialised state first
    // catches any field that the narrower checks below miss.
    Play.Start(data);
    Assert.True(GameManager.Instance.isActiveGame);
    Assert.Equal(before, State());
    Assert.Equal(1, LevelManager.Instance.curLevel.num);
    Assert.Equal(2, WorldManager.Instance.worldTime.daySinceBegin);
    // The old sector object is used only for its coordinates; the warrior must stand on the sector
    // that the loaded map now holds at those coordinates.
    Assert.Same(MapManager.Instance.sectorsStructure.GetSector(warriorAt.position.x, warriorAt.position.y), TrollsManager.Instance.warrior.walker.sector);
    Assert.Equal(DifKinds.Hard, DifficultManager.Instance.difLevel.difLevel);
    Assert.False(SoundManager.Instance.isSound);
    Assert.True(DonateManager.Instance.GetSaveStructure().isReviewAsked);
    Assert.Equal(FindKinds.Board, ScreenManager.Instance.interfaceBlock.cells.GetCells()[2].GetFind().kind);

    // Continue from the loaded main menu must land on the village screen.
    ScreenManager.Instance.mainMenuScreen.Continue();
    Assert.Same(ScreenManager.Instance.villageScreen, ScreenManager.Instance.currentScreen);
    Play.NoErrors();
  }

  /// <summary>The power of the finder, the warrior, the scout and the princess.</summary>
  static int[] Powers() {
    TrollsManager t = TrollsManager.Instance;
    // The order finder, warrior, scout, princess is fixed, because Assert.Equal compares the
    // arrays element by element.
    return new ITroll[] { t.finder, t.warrior, t.scout, t.princess }.Select(x => x.parameters.power).ToArray();
  }

  /// <summary>
  /// A game saved in Sun loads with its trolls' power; a new game after a stormy one starts with every
  /// building at level 0, without marks or markers, and the trolls at their first level's power.
  /// </summary>
  [Fact]
  public void AGameLoadsWithItsWeathersPowerAndANewGameAfterItStartsAnew() {
    string data = Play.Start();
    Play.NewGame();
    // Taken before any level is entered, so the new game started later can be checked against a
    // first-level baseline.
    int[] fresh = Powers();
    Play.ReadDialog();
    Play.EnterLevel(27);
    WeatherManager.Instance.weather.Setup(WeatherTypes.Sun);
    // Sun is set and a turn ended; the reload below must give back exactly these powers.
    Play.EndTurn();
    int[] sunny = Powers();
    Play.Start(data);
    Assert.Equal(sunny, Powers());

    // Storm weather, raised buildings and an attention mark give the next new game something it
    // has to reset.
    WeatherManager.Instance.weather.Setup(WeatherTypes.Storm);
    Village village = WorldManager.Instance.village;
    village.GetBuilding(BuildingTypes.BARRACKS).SetLevel(2);
    village.GetBuilding(BuildingTypes.WORKSHOP).SetLevel(1);
    village.GetBuilding(BuildingTypes.TREE).SetLevel(1);
    village.GetBuilding(BuildingTypes.TREE).SwitchAttention(true);
    ScreenManager.Instance.interfaceBlock.OpenMenu();
    ScreenManager.Instance.mainMenuScreen.NewGame();
    // Starting a new game over a running one first asks for confirmation, then opens the
    // difficulty dialog.
    Play.Find<ModalDialog>().Accept();
    Play.Find<DifficultyLevelDialog>().StartGame();
    Play.Frames(50);
    Assert.Equal(fresh, Powers());
    // The building's name is the failure message, so the building that kept a level, mark or
    // marker is named.
    Assert.All(village.buildings.Values, b => Assert.False(b.GetLevel() > 0 || b.IsAttention() || b.buildingView.IsAvTrollAtHomeMarker(), b.name));
    Play.NoErrors();
  }

  [Theory]
  [InlineData("<GameState isActiveGame=")]
  [InlineData("<GameState isActiveGame=\"true\" />")]
  public void ABrokenSaveGivesAFreshGame(string save) {
    // A fresh unique folder per case keeps any earlier save out of the way.
    string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(data);
    // The cases are a save cut off inside an attribute and one that parses but holds only the
    // active flag; both must leave the game inactive.
    File.WriteAllText(Path.Combine(data, "save.xml"), save);
    Play.Start(data);
    Assert.False(GameManager.Instance.isActiveGame);
    // With no usable save, the main menu hides its Continue button.
    Assert.False(((GameObject)SceneFiller.Get(ScreenManager.Instance.mainMenuScreen, "buttonContinue")).activeSelf);
    // A new game must still start normally after the broken load.
    Play.NewGame();
    Assert.True(GameManager.Instance.isActiveGame);
    Play.NoErrors();
  }

  /// <summary>The options of a running game: Hard, chosen over Norm, is saved and keeps a dead troll dead at the week's turn.</summary>
  [Fact]
  public void TheDifficultyChosenInTheOptionsIsSavedAndRuled() {
    string data = Play.Start();
    Play.NewGame(DifKinds.Norm);
    Play.ReadDialog();
    ScreenManager.Instance.interfaceBlock.OpenMenu();
    ScreenManager.Instance.mainMenuScreen.OpenSettings();
    DifficultyLevelDialog dialog = Play.Find<DifficultyLevelDialog>();
    // Hard is switched on over the Norm chosen at the start, from the options opened on a running
    // game.
    dialog.SwitchHard();
    dialog.Close();
    Play.Frames(30);
    Assert.False(dialog.gameObject.activeSelf);
    // The save stores the difficulty as an int, so the enum is cast for the comparison.
    Assert.Equal((int)DifKinds.Hard, Saved(data).difSettings.difLevel);

    ITroll scout = TrollsManager.Instance.scout;
    scout.Hurt(100, true);
    // Seven NextDay calls span the week's turn; on Hard the scout must still be dead afterwards.
    for (int day = 0; day < 7; day++) WorldManager.Instance.NextDay();
    Assert.True(scout.parameters.isDead);
    Play.NoErrors();
  }

  [Fact]
  public void ClosingTheNewGameDialogKeepsTheRunningGame() {
    Play.NewGameAt(0);
    // The Board find in cell 2 marks the running game, so its survival shows nothing was reset.
    ScreenManager.Instance.interfaceBlock.cells.CreateFind(FindKinds.Board, 2);
    ScreenManager.Instance.interfaceBlock.OpenMenu();
    ScreenManager.Instance.mainMenuScreen.NewGame();
    Play.Find<ModalDialog>().Accept();
    DifficultyLevelDialog dialog = Play.Find<DifficultyLevelDialog>();
    Assert.True(dialog.gameObject.activeSelf);
    // Closing the dialog instead of StartGame must abandon the new game and return to the main
    // menu.
    dialog.Close();
    Play.Frames(50);
    Assert.False(dialog.gameObject.activeSelf);
    Assert.Same(ScreenManager.Instance.mainMenuScreen, ScreenManager.Instance.currentScreen);
    Assert.NotNull(ScreenManager.Instance.interfaceBlock.cells.GetCells()[2].GetFind());
    Play.NoErrors();
  }

  [Fact]
  public void TheLanguageButtonSwitchesTheLanguageAndRelocalisesTheViews() {
    Play.Start();
    // Passing true includes inactive children, so the label is found even while the dialog is
    // hidden.
    LocalizableTextView label = Play.Find<DifficultyLevelDialog>().GetComponentInChildren<LocalizableTextView>(true);
    UnityEngine.UI.Text text = label.GetComponent<UnityEngine.UI.Text>();
    Assert.Equal(Locals.Eng, LangManager.Instance.local);

    // Clearing the text first means a non-empty text after the switch can only come from the views
    // being localised again.
    text.text = "";
    Play.Find<LangButton>().OnClick();
    Assert.Equal(Locals.Rus, LangManager.Instance.local);
    Assert.NotEmpty(text.text);
    Play.NoErrors();
  }

  [Fact]
  public void SoundSwitchedOffPlaysNothing() {
    Play.Start();
    AudioSource source = SoundManager.Instance.GetComponent<AudioSource>();
    ScreenManager.Instance.mainMenuScreen.SwitchSound();
    Assert.False(SoundManager.Instance.isSound);
    Assert.True(((GameObject)SceneFiller.Get(ScreenManager.Instance.mainMenuScreen, "soundOffMark")).activeSelf);
    SoundManager.Instance.Play(Sounds.ButtonClick);
    // While sound is off, Play must leave lastPlayed empty.
    Assert.Null(source.lastPlayed);

    ScreenManager.Instance.mainMenuScreen.SwitchSound();
    // No Play call follows switching back on, so the click clip must come from SwitchSound itself.
    Assert.Same(SoundManager.Instance.GetComponent<SoundAssets>().GetClip(Sounds.ButtonClick), source.lastPlayed);
    Play.NoErrors();
  }

  [Fact]
  public void OpenScreenSwitchesScreensAndTheInterfaceAndBackReturns() {
    Play.NewGameAt(0);
    ScreenManager screens = ScreenManager.Instance;
    Assert.True(Part("buttonMap").activeSelf);
    Assert.False(Part("buttonVillage").activeSelf);

    // Opening the map hides the village, swaps the map button for the village button and shows the
    // centre button.
    screens.OpenScreen(screens.mapScreen);
    Assert.Same(screens.mapScreen, screens.currentScreen);
    Assert.False(screens.villageScreen.gameObject.activeSelf);
    Assert.True(screens.mapScreen.gameObject.activeSelf);
    Assert.True(Part("buttonVillage").activeSelf);
    Assert.False(Part("buttonMap").activeSelf);
    Assert.True(Part("buttonCenter").activeSelf);

    // Back from the map returns to the village; a second back reaches the main menu, which hides
    // the menu button and the cells.
    screens.currentScreen.ProcessBackButton();
    Assert.Same(screens.villageScreen, screens.currentScreen);
    Assert.False(screens.mapScreen.gameObject.activeSelf);
    Assert.True(Part("buttonMap").activeSelf);

    screens.currentScreen.ProcessBackButton();
    Assert.Same(screens.mainMenuScreen, screens.currentScreen);
    Assert.False(Part("buttonMenu").activeSelf);
    Assert.False(screens.interfaceBlock.cells.gameObject.activeSelf);
    Play.NoErrors();
  }

  [Fact]
  public void ThePreLoadSceneSetsTheQualityAndLoadsTheGame() {
    // Points the data path at a new empty folder before the engine is reset.
    Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")));
    EngineHost.Reset();
    MainScene.Register();
    EngineHost.LoadScene(MainScene.PRELOAD);
    PreLoadScreen preLoad = Play.Find<PreLoadScreen>();
    // The low start must set quality level 2.
    preLoad.StartLow();
    Assert.Equal(2, QualitySettings.GetQualityLevel());
    // The null check comes first because ScreenManager exists only once the main scene has loaded;
    // RunUntil reports whether the condition ever held.
    Assert.True(Program.RunUntil(() => ScreenManager.Instance != null && ScreenManager.Instance.currentScreen == ScreenManager.Instance.mainMenuScreen));
    Play.NoErrors();
  }
}
