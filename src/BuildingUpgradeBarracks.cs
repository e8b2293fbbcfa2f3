/*
 * Defines the barracks upgrade rules: four levels, three required finds per level, and the two top
 * levels gated by the tree building's level.
 */
using UnityEngine;

public class BuildingUpgradeBarracks : IBuildingUpgrade  {
	// Use this for initialization
	public override void Initialize (Building building) {
		maxLevel = 4;

		this.building = building;

		InitializeUpgradeArray ();
	}

	private void InitializeUpgradeArray(){
		// Row i holds the three finds GetRequirements returns for level i.
		upgradeRequirements = new FindKinds[,] {
			{FindKinds.Stone, FindKinds.Board, FindKinds.Board},
			{FindKinds.Board, FindKinds.IronBar, FindKinds.IronBar},
			{FindKinds.GoldBar, FindKinds.Sapphire, FindKinds.Quartz},
			{FindKinds.IronBar, FindKinds.Sapphire, FindKinds.GoldBar}
		};
	}

	public override bool IsAvNextLevel(){
		// At level 2 the next level needs the tree at level 1 or higher, and at level 3 the tree
		// at level 2 or higher; every other level is always open.
		if (building.GetLevel () == 2) {
			return WorldManager.Instance.village.GetBuilding (BuildingTypes.TREE).GetLevel () >= 1;
		} else if (building.GetLevel () == 3) {
			return WorldManager.Instance.village.GetBuilding (BuildingTypes.TREE).GetLevel () >= 2;
		}
		return true;
	}
}
