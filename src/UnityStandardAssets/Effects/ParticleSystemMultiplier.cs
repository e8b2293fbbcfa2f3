/*
 * On start, scales the size and speed of each active child particle system by multiplier and its
 * lifetime by half that change, then clears and replays each one so the new values take effect.
 */
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        public float multiplier = 1f;


        private void Start()
        {
            ParticleSystem[] systems = GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < systems.Length; i++)
	        {
	            systems[i].startSize *= multiplier;
	            systems[i].startSpeed *= multiplier;
	            // Lerp halfway toward 1: a multiplier of 3 scales lifetime by 2.
	            systems[i].startLifetime *= Mathf.Lerp(multiplier, 1, 0.5f);
	            systems[i].Clear();
	            systems[i].Play();
	        }



        }
    }
}
