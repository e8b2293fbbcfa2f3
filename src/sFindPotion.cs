/// <summary>
/// Potion feature data: defend and attack, in that constructor order.
/// </summary>
public class sFindPotion : sIFindFeature
{
	public int defend { get; private set; }

	public int attack { get; private set; }

	public sFindPotion(int defend, int attack)
	{
		this.defend = defend;
		this.attack = attack;
	}
}
