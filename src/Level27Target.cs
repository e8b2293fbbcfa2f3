/// <summary>
/// Level 27 is reached when a SatisfyWizard action arrives; other actions are ignored until Reset
/// clears the flag.
/// </summary>
public class Level27Target : ILevelTarget {
	public Level27Target()
	{
		description = LocalStrings.LEVELTARGET_27;
	}

	public override void Reset()
	{
		isReached = false;
	}

	public override void CheckTarget(LevelTargetActions action)
	{
		if (action == LevelTargetActions.SatisfyWizard)
		{
			isReached = true;
		}
	}
}
