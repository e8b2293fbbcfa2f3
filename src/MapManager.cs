/*
 * Singleton for the map subsystem: it takes its sector, action, walker, battle and pop-up
 * components from its own game object and initializes each in a fixed order before setting
 * isloaded. StartNewGame and ProcessTurn forward to the walker manager and the sector structure,
 * which hold the map state, and other code reaches BattleManager and PopUpMessagesManager through
 * its properties.
 */
using UnityEngine;

public class MapManager : IManager {
  public static MapManager Instance { get; private set; }

  public SectorAssets sectorAssets { get; private set; }
  public SectorsStructure sectorsStructure { get; private set; }
  public SectorBaseDictionary sectorBaseDictionary { get; private set; }
  public SectorBuilder sectorBuilder { get; private set; }
  public SectorStructureBuilder sectorStructureBuilder { get; private set; }

  public ActionDictionary actionDictionary { get; private set; }
  public ActionAssets actionAssets  { get; private set; }

  public WalkersManager walkersManager { get; private set; }
  public BattleManager battleManager { get; private set; }
  public PopUpMessagesManager popUpMessagesManager { get; private set; } 

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);

    InitializeLogic();

    isloaded = true;
  }

  /// <summary>
  /// sectorsStructure is initialized last; reordering these calls changes which components are
  /// already initialized when each Initialize runs.
  /// </summary>
  private void InitializeLogic() {
    
    sectorAssets = GetComponent<SectorAssets>();
    sectorAssets.Initialize();

    sectorStructureBuilder = GetComponent<SectorStructureBuilder>();
    sectorStructureBuilder.Initialize();

    sectorBaseDictionary = GetComponent<SectorBaseDictionary>();
    sectorBaseDictionary.Initialize();

    sectorBuilder = GetComponent<SectorBuilder>();
    sectorBuilder.Initialize();

    actionAssets = GetComponent<ActionAssets>();
    actionAssets.Initialize();

    actionDictionary = GetComponent<ActionDictionary>();
    actionDictionary.Initialize();

    walkersManager = GetComponent<WalkersManager>();
    walkersManager.Initialize();

    battleManager = GetComponent<BattleManager>();
    battleManager.Initialize();

    popUpMessagesManager = GetComponent<PopUpMessagesManager>();
    popUpMessagesManager.Initialize();
    
    sectorsStructure = GetComponent<SectorsStructure>();
    sectorsStructure.Initialize();

    
	}

  public void StartNewGame() {
		walkersManager.StartNewGame();
	}

  public void ProcessTurn() {
    // Sectors are processed before walkers each turn.
    sectorsStructure.ProcessTurn();
		walkersManager.ProcessTurn();
  }
}
