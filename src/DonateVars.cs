/// <summary>
/// Setting review to -1 makes the implicit numbering of the remaining members start at 0.
/// </summary>
public enum DonateVars
{
	review = -1,
	dollar_05, // 0 
	dollar1,   // 1
	dollar5,   // 2 
	findersBag, // 3
	warriorSpeed, //4
	scoutView, //5
	premium //6
}
