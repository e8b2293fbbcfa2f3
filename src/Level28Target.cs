/// <summary>
/// Level 28 goal: go through the academy, the quest sector the trader shows in the dialog. It gives
/// the scroll that turns snow back into land. The goal is met when the quest reports it is
/// finished, when a troll holds the reward, or when the quest, once seen active, is over. Should
/// the quest not be on the map by the first turn's end after the dialog, the reward is put on the
/// map instead, so the goal stays reachable.
/// </summary>
public class Level28Target : ILevelTarget {
  private int isQuestSeen;
  /// <summary>
  /// Ring around the village where the reward is put when the quest is missing.
  /// </summary>
  private readonly int rewardRadius = 4;

  public Level28Target() {
    description = LocalStrings.LEVELTARGET_28;
  }

  public override void Reset() {
    isReached = false;
    isQuestSeen = 0;
  }

  public override void CheckTarget(LevelTargetActions action) {
    bool isQuest = QuestManager.Instance.quests.IsQuest(SurfaceTypes.QuestAcademy);
    if (isQuest) {
      isQuestSeen = 1;
    }
    if (action == LevelTargetActions.QuestFinished || LevelMapHelper.IsFindHeld(FindKinds.Scroll) || (isQuestSeen > 0 && !isQuest)) {
      isReached = true;
    } else if (action == LevelTargetActions.EndTurn && isQuestSeen == 0 && LevelManager.Instance.curLevel.isDialogShowed) {
      LevelMapHelper.EnsureFind(FindKinds.Scroll, rewardRadius);
    }
  }

  public override int[] GetTargetValues() {
    return new int[1] {isQuestSeen};
  }

  public override void SetupTargetValues(int[] targetValues) {
    if (targetValues != null && targetValues.Length > 0) {
      isQuestSeen = targetValues[0];
    }
  }
}
