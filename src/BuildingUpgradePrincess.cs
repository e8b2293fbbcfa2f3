using UnityEngine;

/// <summary>
/// The princess's house: one level for each level of the princess (her stats have four entries,
/// levels 0 to 3). At level 0 it is not built yet and its dialog opens on the upgrade page.
/// </summary>
public class BuildingUpgradePrincess : IBuildingUpgrade {

	public override void Initialize (Building building) {
		maxLevel = 3;

		this.building = building;

		InitializeUpgradeArray ();
	}

	private void InitializeUpgradeArray(){
		upgradeRequirements = new FindKinds[,] {
			{FindKinds.Board, FindKinds.Glass, FindKinds.GoldBar},
			{FindKinds.IronBar, FindKinds.Glass, FindKinds.Pearl},
			{FindKinds.Sapphire, FindKinds.GoldBar, FindKinds.Quartz}
		};
	}
}
