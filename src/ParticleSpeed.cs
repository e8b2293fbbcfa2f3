/*
 * Initialize sets the sibling ParticleSystem's playback speed from the serialized speed.
 */
using UnityEngine;

public class ParticleSpeed : MonoBehaviour {
	[SerializeField] float speed;
	
	public void Initialize()
	{
		var p = GetComponent<ParticleSystem>();
		p.playbackSpeed = speed;
	}
}
