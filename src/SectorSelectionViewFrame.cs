/// <summary>
/// The frame of a sector selection: like its background, a sprite per selection type (the frame's
/// own sprites are set on the prefab).
/// </summary>
public class SectorSelectionViewFrame : SectorSelectionViewBG
{
}
