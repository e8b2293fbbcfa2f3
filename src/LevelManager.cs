/*
 * Holds the current Level and forwards level queries and actions to it. A level is set from saved
 * data, by number, or by advancing to the next one, and each fresh setup resets the level before
 * running its setup. After the level dialog closes, AfterDialogShowed marks it shown, opens the
 * quest book or the task description, and on the first showing creates enemies after a delay.
 */
using System.Collections;
using UnityEngine;

public class LevelManager : IManager {
  
  public static LevelManager Instance { get; private set; }
  private LevelDictionary dictionary;

  public Level curLevel { get; private set; }

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);

    dictionary = new LevelDictionary();

    isloaded = true;
  }

  public void Setup(lGameState data) {
    // Restoring picks the level by its saved number and applies the saved level state, without
    // calling Reset.
    curLevel = dictionary.GetLevel(data.level.numLevel);
    curLevel.Setup(data.level);
  }

  public void CheckAfterLoad() {
    curLevel.CheckAfterLoad();
  }

  public lSavedLevel GetLevelForSave() {
    return curLevel.GetLevelForSave();
  }

  public void SetupLevel(int num) {
    Level level = dictionary.GetLevel(num);
    // An unknown number leaves curLevel unchanged.
    if (level != null) {
      SetupLevel(level);
    }
  }

  private void SetupLevel(Level level) {
    curLevel = level;
    curLevel.Reset();
    curLevel.Setup();
    DonateManager.Instance.CheckMinLevelForAvDonate();
  }

  public void SetupNextLevel() {
    if (curLevel != null) {
      Level level = dictionary.GetNextLevel(curLevel);
      // With no next level the current one stays and nothing is saved.
      if (level != null) {
        SetupLevel(level);
        DonateManager.Instance.ProcessLevelChange();
        // Save runs after the new level is set, so the saved state already holds it.
        GameManager.Instance.Save();
        if (level.IsNeedToAutoOpenDialog()) {
          ScreenManager.Instance.interfaceBlock.ShowCurrentDialog();
        }
      }
    }
  }

  public SceneDialog GetCurrentDialog() {
    return curLevel.dialog;
  }

  public bool IsNewTask() {
    return curLevel != null && !curLevel.isDialogShowed;
  }

  public bool IsAvBookOfRecipes() {
    return curLevel != null && curLevel.IsAvButtonRecipes();
  }

  public bool IsAvClock() {
    return curLevel != null && curLevel.IsAvButtonClock();
  }

  public bool IsNeedToAutoOpenDialog() {
    return curLevel != null && curLevel.IsNeedToAutoOpenDialog();
  }

  public void ProcessAction(LevelTargetActions action) {
    if (curLevel != null) {
      curLevel.ProcessAction(action);
    }
  }

  public void SwitchClock(bool on) {
    // Unlike the guarded queries above, SwitchClock, SwitchBook and GenerateFinds assume curLevel
    // is set.
    curLevel.SwitchClock(on);
  }
  public void SwitchBook(bool on) {
    curLevel.SwitchBook(on);
  }

  public void GenerateFinds() {
    curLevel.GenerateFinds();
  }

  /// <summary>
  /// Enemies are created one second after the dialog's first showing closes, via a coroutine started
  /// by name; a replay of the dialog creates none.
  /// </summary>
  public void AfterDialogShowed() {
    // Read before isDialogShowed is set, because IsNewTask depends on that flag.
    bool isNewTask = IsNewTask();
    curLevel.isDialogShowed = true;
    ScreenManager.Instance.interfaceBlock.UpdateView();
    if (curLevel.IsQuest()) {
      TQManager.Instance.OpenBook();
    } else {
      ShowTask();
    }
    if (isNewTask) {
      StartCoroutine("CreateEnemiesAfterDialogCor");
    }
  }

  private void ShowTask() {
    curLevel.ShowDescription();
  }

  private IEnumerator CreateEnemiesAfterDialogCor() {
    yield return new WaitForSeconds(1);
    curLevel.SetupEnemiesAfterDialog();
  }
}
