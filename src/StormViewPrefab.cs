using UnityEngine;

/// <summary>
/// The storm clouds over a sector, built by SectorStormView and parented under it.
/// </summary>
public class StormViewPrefab : MonoBehaviour {

	[SerializeField] StormViewAnimation anim;

	public void Initialize(Sector sector) {
		anim.Initialize(sector, this);
	}

	public void PlayShow() {
		anim.PlayOpening();
	}

	public void UpdateView() {
		anim.UpdateView();
	}

	/// <summary>
	/// Called when the death anim ends; the owning SectorStormView removes this prefab.
	/// </summary>
	public void DestroyStorm() {
		GetComponentInParent<SectorStormView>().DestroyStorm();
	}
}
