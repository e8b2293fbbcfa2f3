/// <summary>
/// Princess troll type; each of its four name getters returns LSM.S applied to its matching
/// GRIBLER_PRINCESS_NAME key.
/// </summary>
public class Princess : ITroll
{
	public override string GetName_A()
	{
		return LSM.S(LocalStrings.GRIBLER_PRINCESS_NAME_A);
	}

	public override string GetName_D()
	{
		return LSM.S(LocalStrings.GRIBLER_PRINCESS_NAME_D);
	}

	public override string GetName()
	{
		return LSM.S(LocalStrings.GRIBLER_PRINCESS_NAME);
	}

	public override string GetName_G()
	{
		return LSM.S(LocalStrings.GRIBLER_PRINCESS_NAME_G);
	}
}
