/*
 * Component whose Start and Update hooks are empty, so it adds no behaviour.
 */
using UnityEngine;

public class WalkersTrolls : MonoBehaviour 
{
    public WalkersTrolls()
    {
        
    }

	void Start () {
	
	}
	
	void Update () {
	
	}
}
