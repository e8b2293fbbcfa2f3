/*
 * Empty MonoBehaviour whose Unity Start and Update callbacks do nothing.
 */
using UnityEngine;

public class IMapWalkerBuilder : MonoBehaviour
{
	public IMapWalkerBuilder()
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
