/// <summary>
/// Marks the level goal reached when barracks, finders, scouts and wall are all at level 1 or
/// higher. It re-checks after each completed building and each end of turn, so the flag can also
/// drop back to false.
/// </summary>
public class Level7Target : ILevelTarget {

	public Level7Target() {
		description = LocalStrings.LEVELTARGET_7;
	}


	public override void Reset() {
		isReached = false;
	}

	public override void CheckTarget(LevelTargetActions action) {
		if (action == LevelTargetActions.BuildingCompleted || action == LevelTargetActions.EndTurn) {
			isReached = (IsBuildingHasLevel(BuildingTypes.BARRACKS, 1) &&
			             IsBuildingHasLevel(BuildingTypes.FINDERS, 1) &&
			             IsBuildingHasLevel(BuildingTypes.SCOUTS, 1) &&
			             IsBuildingHasLevel(BuildingTypes.WALL, 1));
		}
	}

	private bool IsBuildingHasLevel(BuildingTypes bType, int level) {
		return WorldManager.Instance.village.GetBuilding(bType).GetLevel() >= level;
	}
}
