/// <summary>
/// Keeps a name key; Name looks it up through LangManager on each read.
/// </summary>
public class sFindType
{ 
	private LocalStrings name;

	public sFindType(LocalStrings name)
	{
		this.name = name;
	}

	public string Name
	{
		get
		{ 
			return LangManager.I.S(name);
		}
	}
}
