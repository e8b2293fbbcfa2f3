/*
 * Runs a timed upgrade effect. Halfway through, it finishes the building's upgrade view and resets
 * its upgrade cells, and at the end it stops. Stop also runs that finishing step if it is still
 * pending, so stopping early does not skip it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BuildingUpgradeAnimation : MonoBehaviour {

	[SerializeField]	BuildingScreenDialog	dialog;

	private Building		building;
	
	private bool		isNeedToFinishUpgrade;
	public bool			isMove;

	[SerializeField]	float													durationMax = 1.5f;


	public void Initialize(Building building) {
		this.building = building;
		isNeedToFinishUpgrade	= false;
	}

	public void Play() {
		isMove				= true;

		SoundManager.Instance.Play(Sounds.BuildingUpgrade, 0.2f);

		// Restarting cancels any running animation and marks the finishing step as pending again.
		StopAllCoroutines();
		isNeedToFinishUpgrade = true;
		StartCoroutine( Playing() ); 
	}

	IEnumerator Playing() {
		yield return new WaitForSeconds( durationMax/2 );
		CheckFinishUpgrade();
		yield return new WaitForSeconds( durationMax/2 );
		Stop();
	}

	void CheckFinishUpgrade() {
		if ( isNeedToFinishUpgrade ) {
			isNeedToFinishUpgrade = false;
			if ( building.upgradeView != null ) {
				building.upgradeView.FinishUpgradeAnimation();
				building.upgradeView.UpdateView();
				building.SetupUpgradeCells();
			}
		}
	}

	public void Stop() {
		isMove = false;
		CheckFinishUpgrade();
		StopAllCoroutines();
	}

}
