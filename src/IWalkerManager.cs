/*
 * Empty MonoBehaviour whose Unity Start and Update callbacks do nothing.
 */
using UnityEngine;

public class IWalkerManager : MonoBehaviour
{
	public IWalkerManager()
		: base()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
