/// <summary>
/// Base hook for map events, where every method is a default that subclasses override: no action,
/// always available, an empty description and no custom description.
/// </summary>
public class IMapEventScript
{
	public IMapEventScript()
		: base()
	{
	}

	public virtual void Do(Sector sector, ITroll troll)
	{
	}

	public virtual bool IsAv(Sector sector, ITroll troll)
	{
		return true;
	}

	public virtual string GetDescription(ITroll troll)
	{
		return string.Empty;
	}

	public virtual bool HasCustomDescription()
	{
		return false;
	}

	public virtual void Prepare()
	{
	}
}
