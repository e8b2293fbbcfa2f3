/*
 * Defines the market upgrade rules: two levels, each needing the three finds in its row, with no
 * gating beyond the base class defaults.
 */
using UnityEngine;

public class BuildingUpgradeMarket : IBuildingUpgrade  {
	// Use this for initialization
	public override void Initialize (Building building) {
		maxLevel = 2;

		this.building = building;

		InitializeUpgradeArray ();
	}

	private void InitializeUpgradeArray(){
		upgradeRequirements = new FindKinds[,] {
			{FindKinds.Board, FindKinds.Rope, FindKinds.Wood},
			{FindKinds.Stone, FindKinds.Rope, FindKinds.Board}
		};
	}
}
