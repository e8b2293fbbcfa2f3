/// <summary>
/// Save record of purchase and prompt flags. Setup overwrites all six flags at once.
/// </summary>
public class lDonate
{
	public bool isMinLevelForDonateIsAchived;
	public bool isDonated;
	public bool isBagPurchased;
	public bool isWarriorSpeed;
	public bool isScoutView;
	public bool isReviewAsked;

	/// <summary>
	/// These assignments match the default false that bool fields already have, so a new record
	/// starts with every flag false.
	/// </summary>
	public lDonate () 
	{
		isMinLevelForDonateIsAchived = false;
		isDonated = false;
	}

	public void Setup(bool isMinLevelForDonateIsAchived, bool isDonated, bool isBagPurchased, bool isWarriorSpeed, bool isScoutView, bool isReviewAsked)
	{
		this.isMinLevelForDonateIsAchived = isMinLevelForDonateIsAchived;
		this.isDonated = isDonated;
		this.isBagPurchased = isBagPurchased;
		this.isWarriorSpeed = isWarriorSpeed;
		this.isScoutView = isScoutView;
		this.isReviewAsked = isReviewAsked;
	}
}
