/// <summary>
/// Scout troll type; each of its four name getters returns LSM.S for the matching
/// GRIBLER_SCOUT_NAME key.
/// </summary>
public class Scout : ITroll
{
	public override string GetName_A()
	{
		return LSM.S(LocalStrings.GRIBLER_SCOUT_NAME_A);
	}

	public override string GetName_D()
	{
		return LSM.S(LocalStrings.GRIBLER_SCOUT_NAME_D);
	}

	public override string GetName()
	{
		return LSM.S(LocalStrings.GRIBLER_SCOUT_NAME);
	}

	public override string GetName_G()
	{
		return LSM.S(LocalStrings.GRIBLER_SCOUT_NAME_G);
	}
}
