/*
 * Resolves an enemy attack on the village and keeps the outcome for the dialog text. A wall above
 * level 0 takes the hit alone. Otherwise one random built building, excluding the tree and the
 * princess, is downgraded, and nothing is downgraded if no building qualifies. A single
 * AttackResult is reused and overwritten by each attack.
 */
using UnityEngine;
using System.Collections.Generic;

public class VillageAttackProcessor : MonoBehaviour {
	private Village village;

	private AttackResult result;

	public void Initialize(Village village){
		this.village = village;

		result = new AttackResult ();
	}

	public void ProcessEnemyAttack(Enemy enemy){
		List<Building> chosenBuildings = ChoseBuildingsForDestroy ();
		if (chosenBuildings == null) {
			return;	}

		// Clearing first drops the previous attack's list of buildings.
		result.destroyedBuildings.Clear ();

		for (int i = 0; i < chosenBuildings.Count; i++) {
			result.destroyedBuildings.Add (chosenBuildings [i]);
			chosenBuildings [i].Downgrade ();
		}

		result.enemy = enemy;
	}

	private List<Building> ChoseBuildingsForDestroy(){
		Building wall = village.GetBuilding (BuildingTypes.WALL);
		if (wall.GetLevel () > 0) {
			return new List<Building> () {wall};
		} else {
			return GetRandomBuildingsForDestroy ();
		}
	}

	/// <summary>
	/// Only the first destroyed building is named; an empty list gives the no-building message.
	/// </summary>
	public static string GetAttackDescr(AttackResult result){
		if (result.destroyedBuildings.Count > 0) {
			return LSM.S (LocalStrings.MESSAGE_AttackVillageBuildingCrushed) + result.destroyedBuildings [0].GetName ();
		} else {
			return LSM.S (LocalStrings.MESSAGE_AttackVillageNoBuildingForCrush);
		}
	}

	private List<Building> GetRandomBuildingsForDestroy(){
		List<Building> destroy = new List<Building> ();
		List<Building> aviable = GetAvBuildingsForDestroy ();

		if (aviable.Count > 0) {
			// The integer Random.Range excludes its upper bound, so the index runs from 0 to
			// Count-1.
			int rnd = Random.Range(0, aviable.Count);
			destroy.Add (aviable [rnd]);
		}

		return destroy;
	}

	private List<Building> GetAvBuildingsForDestroy(){
		List<Building> avlist = new List<Building> ();

		foreach (KeyValuePair<BuildingTypes, Building> kvb in village.buildings) {
			Building building = kvb.Value;
			// Only buildings above level 0 qualify, since level 0 has nothing left to downgrade.
			if (building.GetLevel () > 0 && kvb.Key != BuildingTypes.TREE && kvb.Key != BuildingTypes.PRINCESS) {
				avlist.Add (building);
			}
		}

		return avlist;
	}

	public AttackResult GetAttackResults(){
		return result;
	}
}

/// <summary>
/// Holds the buildings downgraded by the last attack and the enemy that made it.
/// </summary>
public class AttackResult{
	public List<Building> destroyedBuildings;
	public Enemy enemy;

	public AttackResult(){
		destroyedBuildings = new List<Building> ();
	}
}
