/// <summary>
/// Marks the level goal reached when a den is destroyed, or at an end of turn after the level
/// dialog has shown and no dens are left. The first attack opens a fight dialog once; attackNum
/// records this and is saved and restored through the target value array.
/// </summary>
public class Level5Target : ILevelTarget {
	private int attackNum;
	public Level5Target() {
		attackNum = 0;
		description = LocalStrings.LEVELTARGET_5;
	}

	public override void Reset() {
		isReached = false;
		attackNum = 0;
	}


	public override void CheckTarget(LevelTargetActions action) {
		if (action == LevelTargetActions.DenDestroed) {
			isReached = true;
		} else if (action == LevelTargetActions.EndTurn && LevelManager.Instance.curLevel.isDialogShowed) {
			if (MapManager.Instance.walkersManager.GetEnemyManager().GetDensCount() == 0) {
				isReached = true;
			}
		} else if (action == LevelTargetActions.Attack && attackNum == 0) {
            attackNum++;
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_FirstFight_h), LSM.S(LocalStrings.MESSAGE_FirstFight_d), null, true, 1.2f);
		}
	}

    public override int[] GetTargetValues() {
        return new [] {attackNum};
	}
	public override void SetupTargetValues(int[] targetValues) {
		// Null or empty input leaves the count unchanged, so a fresh start keeps 0.
		if (targetValues != null && targetValues.Length > 0) {
			attackNum = targetValues[0];
		}
	}
}
