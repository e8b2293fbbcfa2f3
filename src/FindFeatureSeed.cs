/// <summary>
/// Seed feature component that keeps its data cast to sFindSeed.
/// </summary>
public class FindFeatureSeed : IFindFeature
{ 
	public sFindSeed structure { get; protected set; }

	public override void Setup (sIFindFeature structure)
    {
		this.structure = (sFindSeed)structure;
	}
}
