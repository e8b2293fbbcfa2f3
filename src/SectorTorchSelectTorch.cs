/*
 * Button handler that reports its inspector-set find kind to the torch selection dialog when
 * clicked.
 */
using UnityEngine;

public class SectorTorchSelectTorch : MonoBehaviour {

	#region Fields

	#region Designer

	[SerializeField] FindKinds find;
	[SerializeField] SelectTorchViewPrefab contr;

	#endregion

	#endregion

	#region Actions

	public void OnClick(){
		contr.OnSelect (find);
	}

	#endregion

}
