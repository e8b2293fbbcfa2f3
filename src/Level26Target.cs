/// <summary>
/// Level 26 counts as reached when CheckTarget receives TalkWitWizard; any other action leaves the
/// flag as it is.
/// </summary>
public class Level26Target : ILevelTarget {
	public Level26Target()
	{
		description = LocalStrings.LEVELTARGET_26;
	}

	public override void Reset()
	{
		isReached = false;
	}

	public override void CheckTarget(LevelTargetActions action)
	{
		if (action == LevelTargetActions.TalkWitWizard)
		{
			isReached = true;
		}
	}
}
