/// <summary>
/// Seed feature data holding a single duration, fixed at construction.
/// </summary>
public class sFindSeed : sIFindFeature
{
    public int duration { get; private set; }

    public sFindSeed(int duration)
    {
		this.duration = duration;
	}
}
