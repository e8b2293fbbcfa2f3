/*
 * Writes the upgrade level number as the defence text of a level bonus view.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingWallBonusView : IBuildingUpgradeLevelBonus {
	
	[SerializeField]
	private Text textDefence;

	public override void Setup(Building building, int level){
		textDefence.text = level.ToString();
	}
		
}
