/*
 * Shows or hides one building decoration. It checks whether the troll is at home and whether the
 * building level falls within an inclusive range, then prepares an attached ParticleSpeed
 * component if one is present.
 */
using UnityEngine;

public class BuildingAnimation : MonoBehaviour {
	[SerializeField]
	private bool isNeedTrollAtHome;

	[SerializeField]
	private int minLevel;
	[SerializeField]
	private int maxLevel;

	public void UpdateView(bool isTrollAtHome, int level){
		this.gameObject.SetActive (IsTrollCondition (isTrollAtHome) && IsLevelCondition (level));
	}

	private bool IsTrollCondition(bool isTrollAtHome){
		// When isNeedTrollAtHome is false this check always passes; when it is true, the check
		// passes only while the troll is home.
		return isTrollAtHome && isNeedTrollAtHome || !isNeedTrollAtHome;
	}

	private bool IsLevelCondition(int level){
		// The range is inclusive: minLevel 1 and maxLevel 2 show the object at levels 1 and 2
		// only.
		return level >= minLevel && level <= maxLevel;
	}

	public void Initialize(){
		ParticleSpeed particleSpeeder = this.GetComponent<ParticleSpeed> ();
		if (particleSpeeder != null) {
			particleSpeeder.Initialize ();
		}
	}
}
