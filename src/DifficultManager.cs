using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The difficulty of the game: the chosen level's values (difLevel), read by enemies, dens,
/// resources, weather and resurrection, and the options (DifOptions). Both are saved with the game.
/// It opens the difficulty dialog, for a new game or for the running one.
/// </summary>
public class DifficultManager : IManager {
  public static DifficultManager Instance { get; private set; }

  [SerializeField]
  private DifficultyLevelDialog dialog;

  public IDifLevel difLevel { get; private set; }
  public DifOptions options { get; private set; }

  private IDictionary<DifKinds, IDifLevel> levels;

  private bool isNewGameDialog;

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);

    levels = CreateLevels();
    options = new DifOptions();
    SelectDif(DifKinds.Norm);

    isloaded = true;
  }

  /// <summary>
  /// The values of each level, easy to hard. The source names them only by their effect: an
  /// easier level spawns fewer and weaker enemies with more finds, keeps good weather longer and
  /// brings dead trolls back each week; on Hard a dead troll returns only at a lower level. The
  /// Norm factors are 1 and its bonuses 0.
  /// </summary>
  private static IDictionary<DifKinds, IDifLevel> CreateLevels() {
    IDictionary<DifKinds, IDifLevel> result = new Dictionary<DifKinds, IDifLevel>();
    // Arguments: kind, kEnemyProb, kResourceProb, webProb, frozeProb, enemyMaxCount,
    // enemyMaxCountBonusCurType, enemyAttackBonus, daysUntillBadWeatherMax, changeSectorDelay,
    // isResurrectWithDelevelingOnly, description.
    result.Add(DifKinds.Easy, CreateLevel(DifKinds.Easy, 0.7f, 1.3f, 20, 15, 8, -1, -1, 10, 2, false, LocalStrings.LABEL_DifChose_Easy_Descr));
    result.Add(DifKinds.Norm, CreateLevel(DifKinds.Norm, 1f, 1f, 30, 25, 12, 0, 0, 7, 1, false, LocalStrings.LABEL_DifChose_Norm_Descr));
    result.Add(DifKinds.Hard, CreateLevel(DifKinds.Hard, 1.3f, 0.8f, 40, 35, 16, 1, 1, 5, 0, true, LocalStrings.LABEL_DifChose_Hard_Descr));
    return result;
  }

  private static IDifLevel CreateLevel(DifKinds kind, float kEnemyProb, float kResourceProb, int webProb, int frozeProb,
    int enemyMaxCount, int enemyMaxCountBonusCurType, int enemyAttackBonus, int daysUntillBadWeatherMax,
    int changeSectorDelay, bool isResurrectWithDelevelingOnly, LocalStrings description) {
    IDifLevel level = new IDifLevel();
    level.difLevel = kind;
    level.kEnemyProb = kEnemyProb;
    level.kResourceProb = kResourceProb;
    level.webProb = webProb;
    level.frozeProb = frozeProb;
    level.enemyMaxCount = enemyMaxCount;
    level.enemyMaxCountBonusCurType = enemyMaxCountBonusCurType;
    level.enemyAttackBonus = enemyAttackBonus;
    level.daysUntillBadWeatherMax = daysUntillBadWeatherMax;
    level.changeSectorDelay = changeSectorDelay;
    level.isResurrectWithDelevelingOnly = isResurrectWithDelevelingOnly;
    level.description = description;
    return level;
  }

  /// <summary>
  /// Each level brings its own options preset.
  /// </summary>
  public void SelectDif(DifKinds kind) {
    difLevel = levels[kind];
    switch (kind) {
      case DifKinds.Easy:
        options.SetupEasy();
        break;
      case DifKinds.Norm:
        options.SetupNorm();
        break;
      case DifKinds.Hard:
        options.SetupHard();
        break;
    }
  }

  /// <summary>
  /// For a new game the dialog confirms the choice and then runs afterClose; otherwise it shows
  /// the options of the running game.
  /// </summary>
  public void OpenDialog(bool isNewGame, Action afterClose) {
    isNewGameDialog = isNewGame;
    dialog.Setup(isNewGame, afterClose);
    dialog.Initialize();
    dialog.Show();
  }

  /// <summary>
  /// A change to the running game is saved at once; a new game saves when it starts.
  /// </summary>
  public void CloseDialog() {
    if (!isNewGameDialog) {
      GameManager.Instance.Save();
    }
  }

  public lDiddiculty GetSaveStructure() {
    lDiddiculty result = new lDiddiculty();
    result.Setup(options.isCheckGriblersTurns, (int)difLevel.difLevel);
    return result;
  }

  public void Setup(lDiddiculty data) {
    SelectDif((DifKinds)data.difLevel);
    options.isCheckGriblersTurns = data.isCheckGriblersTurns;
  }
}
