/*
 * Plays the timed crafting effect and hands the result to the table partway through. Play sets
 * isOn, shows the spiral and starts the clock. Four coroutines then run on their own timers: the
 * light with its sound and the boom at 0.3 s, the table's FinishCraft at 0.4 s, and Stop at 2.3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuildingWorkshopCraftAnimation : MonoBehaviour {

	[SerializeField]
	private GameObject spiral1;
	[SerializeField]
	private GameObject lighting;
	[SerializeField]
	private GameObject boom;
	[SerializeField]
	private BuildingWorkshopCraftTable table;
	[SerializeField]
	private Animator clock;
	[SerializeField]
	private Animator bulb;

	public bool isOn{
		get; private set;
	}

	public void Play () {
		isOn = true;
		spiral1.SetActive(true);
		SwitchClock(true);
		StartCoroutine("ShowLightCor");
		StartCoroutine("FinishCraftCor");
		StartCoroutine("ShowBoom");
		StartCoroutine("StopCor");
	}

	private void SwitchBulb(bool on){
		bulb.enabled = on;
	}
	private void SwitchClock(bool on){
		clock.enabled = on;
	}

	private IEnumerator ShowLightCor(){
		yield return new WaitForSeconds(0.3f);
		SoundManager.Instance.Play(Sounds.CraftBoom);
		lighting.SetActive(true);
	}
	private IEnumerator ShowBoom(){
		yield return new WaitForSeconds(0.3f);
		boom.SetActive(true);
	}
	private IEnumerator  FinishCraftCor(){
		yield return new WaitForSeconds(0.4f);
		FinishCraft();
	}
	private IEnumerator StopCor(){
		yield return new WaitForSeconds(2.3f);
		Stop();
	}

	public void Stop(){
		isOn = false;
		// Stopping cancels every pending coroutine, so a Stop before 0.4 s means the table's
		// FinishCraft is not called for that run.
		StopAllCoroutines();
		spiral1.SetActive(false);
		lighting.SetActive(false);
		boom.SetActive(false);
		SwitchClock(false);
	}

	public void FinishCraft(){
		table.FinishCraft();
	}
}
