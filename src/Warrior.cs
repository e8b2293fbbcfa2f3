/*
 * Warrior troll type; each of its four name getters returns LSM.S for the matching
 * GRIBLER_WARRIOR_NAME key.
 */
using UnityEngine;

public class Warrior : ITroll
{
	public override string GetName_A()
	{
		return LSM.S(LocalStrings.GRIBLER_WARRIOR_NAME_A);
	}

	public override string GetName_D()
	{
		return LSM.S(LocalStrings.GRIBLER_WARRIOR_NAME_D);
	}

	public override string GetName()
	{
		return LSM.S(LocalStrings.GRIBLER_WARRIOR_NAME);
	}

	public override string GetName_G()
	{
		return LSM.S(LocalStrings.GRIBLER_WARRIOR_NAME_G);
	}
}
