/*
 * Defines the tree upgrade rules, with three levels each needing two Rope and a Pearl. Saving,
 * loading and refreshing after an upgrade go through the tree's own description page instead of
 * the building's generic upgrade view.
 */
using UnityEngine;

public class BuildingUpgradeTree : IBuildingUpgrade  {
	[SerializeField]
	private BuildingTreeDescriptionPage upgradeBlock;

	public override void Initialize (Building building) {
		maxLevel = 3;

		this.building = building;

		InitializeUpgradeArray ();
	}

	private void InitializeUpgradeArray(){
		upgradeRequirements = new FindKinds[,] {
			{FindKinds.Rope, FindKinds.Rope, FindKinds.Pearl},
			{FindKinds.Rope, FindKinds.Rope, FindKinds.Pearl},
			{FindKinds.Rope, FindKinds.Rope, FindKinds.Pearl}
		};
	}

	public override void ResetAfterUpgrade(){
		// Re-marks which cells on the description page are active for the newly reached level.
		upgradeBlock.SetupActiveCells (building.GetLevel ());
	}

	public override void Setup(lSavedBuilding lSavedBuilding){
		upgradeBlock.Setup (lSavedBuilding);
	}

	public override int[] GetUpgradeState(){
		return upgradeBlock.GetUpgradeState ();
	}
}
