/*
 * Holds the village's nine buildings in a dictionary keyed by type, and routes turns, enemy
 * attacks, view refreshes and save/load through them. Initialize must come first: it sets up the
 * attack processor on this object and fills the dictionary that every other method reads. Saved
 * buildings are written and read by position in dictionary enumeration order, so loading relies on
 * that order matching the one used when saving. Market, workshop and farm contents load through
 * separate calls to their rooms.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Village : MonoBehaviour {
	/// <summary>
	/// Null until Initialize runs; VillageAttackProcessor reads it when picking targets.
	/// </summary>
	public IDictionary<BuildingTypes, Building> buildings {get; private set;}

	[SerializeField]
	private Building buildingFinder;
	[SerializeField]
	private Building buildingBarracks;
	[SerializeField]
	private Building buildingScout;
	[SerializeField]
	private Building buildingWorkshop;
	[SerializeField]
	private Building buildingFarm;
	[SerializeField]
	private Building buildingMarket;
	[SerializeField]
	private Building buildingWall;
	[SerializeField]
	private Building buildingTree;
	[SerializeField]
	private Building buildingPrincess;

	/// <summary>
	/// Created once, sized to the building count, and refilled in place by each
	/// GetSaveBuildingsStructure call.
	/// </summary>
	private lSavedBuilding[] lSavedBuildings;

	private VillageAttackProcessor attackProcessor;

	public void Initialize(){
		// Expects a VillageAttackProcessor on the same GameObject.
		attackProcessor = this.GetComponent<VillageAttackProcessor> ();
		attackProcessor.Initialize (this);

		InitializeBuildings ();
	}

	/// <summary>
	/// Returns false as soon as any building is below its max level.
	/// </summary>
	public bool IsAllUpgraded(){
		foreach (KeyValuePair<BuildingTypes, Building> kvb in buildings) {
			if (!kvb.Value.upgrade.IsMaxLevel ()) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Each type is added once; Add throws if the same key is added twice.
	/// </summary>
	private void InitializeBuildings(){
		buildings = new Dictionary<BuildingTypes, Building> ();
		buildings.Add (BuildingTypes.FINDERS, buildingFinder);
		buildings.Add (BuildingTypes.BARRACKS, buildingBarracks);
		buildings.Add (BuildingTypes.SCOUTS, buildingScout);
		buildings.Add (BuildingTypes.WORKSHOP, buildingWorkshop);
		buildings.Add (BuildingTypes.FARM, buildingFarm);
		buildings.Add (BuildingTypes.MARKET, buildingMarket);
		buildings.Add (BuildingTypes.WALL, buildingWall);
		buildings.Add (BuildingTypes.TREE, buildingTree);
		buildings.Add (BuildingTypes.PRINCESS, buildingPrincess);

		foreach (KeyValuePair<BuildingTypes, Building> kvb in buildings) {
			kvb.Value.Initialize ();
		}

		// Nine entries, one slot per building.
		lSavedBuildings = new lSavedBuilding[buildings.Count];
	}

	public void SetupBuilding(BuildingTypes type, int level, bool isAttention){
		// Order matters: Reset clears the building, the level is set before the upgrade cells are
		// laid out for it, and attention is switched last.
		GetBuilding (type).Reset ();
		GetBuilding (type).SetLevel (level);
		GetBuilding (type).SetupUpgradeCells ();
		GetBuilding (type).SwitchAttention (isAttention);
	}

	public void SwitchBuilding(BuildingTypes type, bool on){
		GetBuilding (type).SwitchOn (on);
	}

	public Building GetBuilding(BuildingTypes buildingType){
		// The dictionary indexer throws KeyNotFoundException for a type that was never added.
		return buildings[buildingType];
	}

	public void ProcessTurn(){
		// Market goods reset only when the world's day of week is 1, while the farm processes
		// every turn.
		if (WorldManager.Instance.worldTime.dayOfWeek == 1) {
			buildingMarket.marketRoom.ResetGoods ();
		}

		buildingFarm.farmRoom.ProcessTurn ();
	}

	/// <summary>
	/// Downgrades buildings first, then shows a modal dialog built from the stored attack result.
	/// </summary>
	public void ProcessEnemyAttack(Enemy enemy){
		attackProcessor.ProcessEnemyAttack (enemy);

		AttackResult result = attackProcessor.GetAttackResults ();

		ScreenManager.Instance.interfaceBlock.OpenModalDialog (LSM.S(LocalStrings.MESSAGE_AttackOnVillage_h), VillageAttackProcessor.GetAttackDescr(result), null, false);
	}

	public void UpdateView(){
		foreach (KeyValuePair<BuildingTypes, Building> kvb in buildings) {
			kvb.Value.UpdateView ();
		}
	}

	/// <summary>
	/// Returns true as soon as any building wants attention.
	/// </summary>
	public bool IsNews(){
		foreach (KeyValuePair<BuildingTypes, Building> kvb in buildings) {
			if (kvb.Value.IsAttention ()) {
				return true;
			}
		}
		return false;
	}

	public lSavedBuilding[] GetSaveBuildingsStructure(){
		int count = 0;
		foreach (KeyValuePair<BuildingTypes, Building> kvb in buildings) {
			// Overwrites the shared array in place, so every call returns the same array object.
			lSavedBuildings [count] = kvb.Value.GetSaveStructure ();
			count++;
		}

		return lSavedBuildings;
	}

	public void SetupBuildings(lSavedBuilding[] lSavedBuildings){
		int count = 0;
		foreach (KeyValuePair<BuildingTypes, Building> kvb in buildings) {
			// A shorter saved array leaves the remaining buildings untouched, and extra saved
			// entries are ignored.
			if (count < lSavedBuildings.Length) {
				kvb.Value.Setup(lSavedBuildings[count]);		
			}
			count++;
		}
	}

	public void SetupMarketOffer(lMarketOffer lMarketOffer){
		// The market offer is cleared before the saved one is loaded.
		buildingMarket.marketRoom.Clear ();
		buildingMarket.marketRoom.Setup (lMarketOffer);
	}

	public void SetupWorkshopInventory(lWorkshopInventory lWorkshopInventory){
		buildingWorkshop.workshopRoom.Setup (lWorkshopInventory);
	}

	public void SetupGardens(lGardens lGardens){
		buildingFarm.farmRoom.Setup (lGardens);
	}
}
