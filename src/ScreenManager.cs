using UnityEngine;

/// <summary>
/// Holds the screens and the interface block and switches between the screens. Initialize runs
/// again on every new or loaded game, so each run resets the views to the current game state; it
/// reads the other managers, so it must run after them.
/// </summary>
public class ScreenManager : IManager {
  public static ScreenManager Instance { get; private set; }

  public InterfaceBlock interfaceBlock;
  public MapScreen mapScreen;
  public VillageScreen villageScreen;
  public MainMenuScreen mainMenuScreen;
  public TQScreen tqScreen;
  public BookOfRecipesDialog bookOfRecipes;
  public BuildingLiveHouseDialog buildingWarriors;
  public CameraController cameraController;
  /// <summary>
  /// The canvas holding the interface, village and building dialogs (the map has its own).
  /// </summary>
  public GameObject mainCanvas;

  public DialogScreen currentScreen { get; private set; }

  /// <summary>
  /// The screen shown while the game loads; it is the current screen until the first OpenScreen.
  /// </summary>
  [SerializeField]
  private LoadingScreen loadingScreen;

  /// <summary>
  /// The building dialogs and any other screens whose Initialize nothing else calls.
  /// </summary>
  [SerializeField]
  private DialogScreen[] dialogs;

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);

    if (currentScreen == null) {
      currentScreen = loadingScreen;
    }

    cameraController.Initialize();
    interfaceBlock.Initialize();

    mapScreen.Initialize();
    villageScreen.Initialize();
    mainMenuScreen.Initialize();
    tqScreen.Initialize();
    bookOfRecipes.Initialize();
    for (int i = 0; i < dialogs.Length; i++) {
      dialogs[i].Initialize();
    }

    // Both canvases exist by now, so every cell controller is found.
    CellsManager.Instance.InitializeCells();

    interfaceBlock.SetupVisibility(currentScreen);

    isloaded = true;
  }

  /// <summary>
  /// Closes the current screen and opens the new one. Without from, the new screen goes back to
  /// the screen that was current. Opening the screen that is already open only refreshes it, so
  /// its way back stays as it was.
  /// </summary>
  public void OpenScreen(DialogScreen to, DialogScreen from = null) {
    if (to == currentScreen) {
      to.UpdateView();
    } else {
      if (from == null) {
        from = currentScreen;
      }
      currentScreen.Close();
      currentScreen = to;
      to.Open(from);
    }

    interfaceBlock.SetupVisibility(to);
  }
}
