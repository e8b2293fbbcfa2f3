/*
 * Base component for find features: Initialize links the sibling Find, and Setup receives the
 * data.
 */
using UnityEngine;

public abstract class IFindFeature : MonoBehaviour
{  
	public sIFindFeature structure { get; protected set; }
	public Find find { get; protected set; }

	public void Initialize()
	{
		find = GetComponent<Find>();		
	}

	public abstract void Setup (sIFindFeature structure);
}
