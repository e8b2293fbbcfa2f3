/*
 * Base class for level bonus views whose Setup and PlayUpgrade default to doing nothing.
 */
using UnityEngine;



public abstract class IBuildingUpgradeLevelBonus : MonoBehaviour {
	
	public virtual void Setup(Building building, int level) {
		
	}
	
	
	public virtual void PlayUpgrade(Building building, int level) {
		
	}

}
