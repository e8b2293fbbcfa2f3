/*
 * Defines the workshop upgrade rules: three levels with three required finds each, and the
 * workshop counts as functional only once it is above level 0.
 */
using UnityEngine;

public class BuildingUpgradeWorkshop : IBuildingUpgrade  {
	// Use this for initialization
	public override void Initialize (Building building) {
		maxLevel = 3;

		this.building = building;

		InitializeUpgradeArray ();
	}

	private void InitializeUpgradeArray(){
		upgradeRequirements = new FindKinds[,] {
			{FindKinds.Wood, FindKinds.Stone, FindKinds.Board},
			{FindKinds.Board, FindKinds.Rope, FindKinds.Board},
			{FindKinds.Glass, FindKinds.Quartz, FindKinds.Sapphire}
		};
	}

	public override bool IsFunctional(){
		// An unbuilt workshop at level 0 reports that it is not functional.
		return building.GetLevel () > 0;
	}
}
