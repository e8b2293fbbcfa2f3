/*
 * Fills a fixed row of perk slots with a troll's perk actions. Initialize keeps, in settings
 * order, only those actions from the troll type's settings that are flagged as perks. UpdateView
 * fills the first slots with them, marking each available only if the troll is alive and can
 * perform it, and hides the remaining slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingCitizenPerks : MonoBehaviour {
	
	[SerializeField] private BuildingCitizenPerk[] perks;
	private Building building;
	private List<sAction> actions;
	private ITroll troll;
	
	
	
	public void Initialize(Building building) {
		this.building = building;
		troll = building.livingRoom.GetTroll();
		TrollTypes trollType = troll.trollType;
		sTrollSettings trollSettings = TrollsManager.Instance.GetTrollSettings(trollType);
		
		actions = new List<sAction>();
		for (int i = 0; i < trollSettings.actions.Count; i++) {
			sAction action = MapManager.Instance.actionDictionary.GetSAction(trollSettings.actions[i]);
			if (action.isPerk) {
				actions.Add(action);
			}
		}
	}
	
	
	public void UpdateView() {
		// With more perks than slots, the extra perks are not shown.
		for (int i = 0; i < perks.Length; i++) {
			if (i < actions.Count) {
				perks[i].SetupAction(actions[i], isAv(actions[i]));
			}
			
			else {
				perks[i].Hide();
			}
		}
	}

	
	private bool isAv(sAction action) {
		return (!troll.parameters.isDead) && troll.actions.IsAvailableAction(action.actionType);
	}
	
}
