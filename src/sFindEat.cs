/// <summary>
/// Eat feature data: health and power amounts plus an antidote flag, all fixed after construction.
/// </summary>
public class sFindEat : sIFindFeature
{
	public int health { get; private set; }

	public int power { get; private set; }

	public bool isAntidote { get; private set; }

	public sFindEat(int health, int power, bool isAntidote)
	{
		this.health = health;
		this.power = power;
		this.isAntidote = isAntidote;
	}
}
