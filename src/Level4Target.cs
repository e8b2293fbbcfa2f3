/// <summary>
/// Marks the level goal reached when logs are chopped; Reset clears it, and every other action is
/// ignored.
/// </summary>
public class Level4Target : ILevelTarget {
	public Level4Target() {
		description = LocalStrings.LEVELTARGET_4;
	}

	public override void Reset() {
		isReached = false;
	}


	public override void CheckTarget(LevelTargetActions action) {
		if (action == LevelTargetActions.ChopLogs) {
			isReached = true;
		}
	}
}
