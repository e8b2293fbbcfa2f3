/*
 * Progress scale for a surface change that turns on more segments as the sector's remaining steps
 * fall.
 */
using UnityEngine;

public class TerraformScale : MonoBehaviour {

	#region Fields

	Sector sector;

	#region Designer

	[SerializeField] GameObject[] scales;

	#endregion

	#endregion

	#region Initialize

	public void Initialize(Sector sector){
		this.sector = sector;
	}

	#endregion


	#region Actions

	/// <summary>
	/// Segment i is on while i &lt;= length - 1 - stepsTillChange. For example, with 5 segments and
	/// 2 steps left, segments 0 to 2 show.
	/// </summary>
	public void UpdateState(){
		for (int i = 0; i < scales.Length; i++) {
			scales [i].SetActive (i <= (scales.Length -1) - sector.changeSurfaceProcessor.stepsTillChange);
		}
	}
		
	public void OnBatteryClick(){
		ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_TerramorphPrincessOnClick_h),LSM.S(LocalStrings.MESSAGE_TerramorphPrincessOnClick_d),null,true);
	}

	#endregion

}
