/*
 * Defines the farm upgrade rules: three levels with three required finds each, and the farm counts
 * as functional only once it is built to level 1 or higher.
 */
using UnityEngine;

public class BuildingUpgradeFarm : IBuildingUpgrade  {
	// Use this for initialization
	public override void Initialize (Building building) {
		maxLevel = 3;

		this.building = building;

		InitializeUpgradeArray ();
	}

	private void InitializeUpgradeArray(){
		upgradeRequirements = new FindKinds[,] {
			{FindKinds.Board, FindKinds.Grass, FindKinds.Acorn},
			{FindKinds.Rope, FindKinds.Board, FindKinds.Acorn},
			{FindKinds.Board, FindKinds.IronBar, FindKinds.Acorn}
		};
	}

	public override bool IsFunctional(){
		// At level 0 the farm is unbuilt and reports that it is not functional.
		return building.GetLevel () > 0;
	}
}
