/*
 * Gives the Finder troll a bag size read from TrollsManager's settings for its trollType, and four
 * name forms, each looked up by key through LSM.S.
 */
using UnityEngine;

public class Finder : ITroll 
{
	public override int GetInvAvSize()
	{
		return TrollsManager.Instance.GetTrollSettings(trollType).bagSize;
	}

	public override string GetName()
	{
		return LSM.S(LocalStrings.GRIBLER_FINDER_NAME);
	}

	public override string GetName_A()
	{
		return LSM.S(LocalStrings.GRIBLER_FINDER_NAME_A);
	}
	
	public override string GetName_D()
	{
		return LSM.S(LocalStrings.GRIBLER_FINDER_NAME_D);
	}
	
	public override string GetName_G()
	{
		return LSM.S(LocalStrings.GRIBLER_FINDER_NAME_G);
	}
}
