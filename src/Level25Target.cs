/// <summary>
/// Marks level 25 as reached once a Trap action is reported, and Reset clears the flag again.
/// </summary>
public class Level25Target : ILevelTarget {
	public Level25Target()
	{
		description = LocalStrings.LEVELTARGET_25;
	}

	public override void Reset()
	{
		isReached = false;
	}

	public override void CheckTarget(LevelTargetActions action)
	{
		if (action == LevelTargetActions.Trap)
		{
			isReached = true;
		}
	}
}
