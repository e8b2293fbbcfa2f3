/*
 * Sets the goal description, clears isReached on Reset, and ignores every action passed to
 * CheckTarget.
 */
using UnityEngine;

public class Level34Target : ILevelTarget
{
	public Level34Target()
	{
		description = LocalStrings.LEVELTARGET_34;
	}
	
	public override void Reset()
	{
		isReached = false;
	}
	
	public override void CheckTarget(LevelTargetActions action)
	{
	}
}
