using UnityEngine;

/// <summary>
/// The princess's house takes no finds: its level is raised only by the village's cinema, so it
/// stands at max level from the start (IsMaxLevel holds past maxLevel too) and every cell of its
/// upgrade page is blocked.
/// </summary>
public class BuildingUpgradePrincess : IBuildingUpgrade {

	public override void Initialize (Building building) {
		maxLevel = 0;

		this.building = building;

		upgradeRequirements = new FindKinds[0, 3];
	}
}
