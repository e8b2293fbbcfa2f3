using UnityEngine;

/// <summary>
/// Quest sectors: opens the quest dialog of the sector the troll researches and, once the quest's
/// last event is done, reports QuestFinished to the level and the quest's success to the
/// achievements (Indiana).
/// </summary>
public class QuestManager : IManager {
  public static QuestManager Instance { get; private set; }

  [SerializeField]
  private QuestSectorDialog questDialog;

  public MapQuests quests { get; private set; }

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);

    quests = new MapQuests();
    questDialog.gameObject.SetActive(false);

    isloaded = true;
  }

  /// <summary>
  /// The troll's actions are hidden while the dialog is open.
  /// </summary>
  public void OpenQuestDialog(Sector sector) {
    MapQuest quest = quests.GetQuest(sector.surface.surfaceType);
    if (quest == null || quest.IsFinished()) {
      return;
    }

    ScreenManager.Instance.mapScreen.CloseActions();
    MapEventsManager.Instance.mapEventsDictionary.GetMapEvent(quest.GetNexEvent()).Prepare();

    questDialog.Initialize(sector);
    questDialog.Show();
  }

  public void CloseDialog(QuestSectorDialog dialog, Sector sector) {
    MapQuest quest = quests.GetQuest(sector.surface.surfaceType);
    if (quest != null && quest.IsFinished()) {
      quests.Clear();
      sector.UpdateView();
      LevelManager.Instance.ProcessAction(LevelTargetActions.QuestFinished);
      AchivManager.Instance.ProcessAction(AchivActions.QuestIsSucceed);
    }
    ScreenManager.Instance.mapScreen.UpdateTrollPanel();
  }
}
