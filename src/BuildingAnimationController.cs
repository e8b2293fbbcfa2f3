/*
 * Collects every BuildingAnimation under this object and, on each UpdateView, passes them the
 * building's troll flag and level; Initialize must run before UpdateView.
 */
using UnityEngine;

public class BuildingAnimationController : MonoBehaviour {
	private Building building;
	private BuildingAnimation[] animations;

	public void Initialize(Building building){
		this.building = building;

		// Passing true includes inactive children, so animations hidden by an earlier UpdateView
		// are still found.
		animations = this.GetComponentsInChildren<BuildingAnimation> (true);
		for (int i = 0; i < animations.Length; i++) {
			animations [i].Initialize ();
		}
	}

	public void UpdateView(){
		for (int i = 0; i < animations.Length; i++) {
			animations [i].UpdateView (building.IsTrollAtHome(), building.GetLevel ());
		}
	}
}
