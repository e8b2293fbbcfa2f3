/*
 * Base for per-building upgrade rules. Subclasses set maxLevel and the requirements grid in
 * Initialize, and the base handles lookups, max-level checks and save/load through the building's
 * upgrade view unless a subclass overrides them.
 */
using UnityEngine;

public abstract class IBuildingUpgrade : MonoBehaviour {
	protected FindKinds[,] upgradeRequirements;

	protected Building building;

	protected int maxLevel;

	public abstract void Initialize(Building building);

	protected int upgradeCellCount = 3;

	public FindKinds GetRequirements(int level, int num){
		// A level at or above maxLevel, or a cell index of 3 or more, gives None; for example, the
		// market with maxLevel 2 gets None for level 2.
		if (level < maxLevel && num < upgradeCellCount) {
			return upgradeRequirements [level, num];
		} else {
			return FindKinds.None;
		}
	}

	public int GetMaxLevel(){
		return maxLevel;
	}

	public bool IsMaxLevel(){
		// Uses >= so any level above maxLevel also counts as maxed.
		return building.GetLevel () >= maxLevel;
	}

	public virtual bool IsFunctional(){
		return true;
	}

	public virtual void ResetAfterUpgrade(){
	}

	public virtual int[] GetUpgradeState(){
		return building.upgradeView.GetUpgradeState ();
	}

	public virtual void Setup(lSavedBuilding lSavedBuilding){
		building.upgradeView.Setup (lSavedBuilding);
	}

	public virtual bool IsAvNextLevel(){
		return true;
	}
}
