/*
 * Plays the explosion sound, detaches from its parent so it outlives it, shows the effect, and
 * destroys itself after time seconds.
 */
using UnityEngine;
using System.Collections;

public class Boom : MonoBehaviour {
	[SerializeField] GameObject boom;
	[SerializeField] float time;
	
	public void Initialize()
	{

	}

	public void Play()
	{
		SoundManager.Instance.Play(Sounds.CraftBoom);
		transform.parent = null;
		boom.SetActive(true);
		StartCoroutine(DestroyCor());
	}

	IEnumerator DestroyCor()
	{
		yield return new WaitForSeconds(time);
		Destroy(gameObject);
	}

}
