/// <summary>
/// Weights of a find in a level's resources table (the second column of each row). The values
/// match the literal weights of the levels that write numbers instead.
/// </summary>
public enum FindCount
{
	Medium = 4,
	Lot = 5
}
