/*
 * Maps a sector's storm onto the integer "state" parameter of the Animator on this object, which
 * is fetched lazily on first use. The wanted value lives in a field and is pushed by UpdateState.
 * Update re-sends it whenever the Animator's value differs, keeping the two in step. State 0 is
 * stopped and 1 is opening. AfterDeath is called by the death state's behaviour and tells the
 * owning prefab to destroy the storm.
 */
using UnityEngine;

public class StormViewAnimation : MonoBehaviour {

	#region Fields

	int state = 0;

	Sector sector;
	StormViewPrefab viewPrefab;

	#region Designer

	[SerializeField] StormViewCloud cloud1;
	[SerializeField] StormViewCloud cloud2;
	[SerializeField] StormViewCloud cloud3;

	#endregion

	Animator animator;

	#endregion

	#region Initialize

	public void Initialize(Sector sector,StormViewPrefab viewPrefab){
		this.sector = sector;
		this.viewPrefab = viewPrefab;
		cloud1.Initialize ();
		cloud2.Initialize ();
		cloud3.Initialize ();
	}

	#endregion

	#region Actions

	public void PlayThunder(){

	}

	public void PlayOpening(){
		state = 1;
		UpdateState ();
	}

	void Update(){	
		if (GetAnimator () != null && GetAnimator().GetInteger ("state") != state) {
			UpdateState ();
		}
	}	

	void InitAnimator(){
		if (animator == null) {
			animator = GetComponent<Animator> ();
		}
	}

	public void Stop(){
		state = 0;
		UpdateState ();
	}

	Animator GetAnimator(){
		InitAnimator ();
		return animator;
	}

	#endregion

	#region View update

	public void UpdateView(){
		UpdateCloudsVis ()	;
	}

	/// <summary>
	/// Storm lives 3, 2 and 1 map to states 2, 3 and 4, and zero or below maps to 5. For example,
	/// live 2 sets state 3. A live above 3 leaves the state unchanged.
	/// </summary>
	public void UpdateCloudsVis(){
		if (	sector.storm.live==3) {
			state = 2;
			UpdateState ();
		} 
		else if(	sector.storm.live==2) {
			state = 3;
			UpdateState ();
		}
		else if(	sector.storm.live==1) {
			state = 4;
			UpdateState ();
		}
		
		else if(	sector.storm.live<=0) {
			state = 5;
			UpdateState ();
		}
	}



	void UpdateState(){
		GetAnimator ().SetInteger ("state", state);
	}

	public void AfterDeath(){
		viewPrefab.DestroyStorm ();
	}

	#endregion
}
