/*
 * Component whose Start and Update are empty, so it has no behavior.
 */
using UnityEngine;

public class BuildingCitizenMessage : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
