/*
 * Shows a building's current upgrade sprite. It either sets the sprite at once, resetting any
 * running change, or swaps it through an ImageChanger that runs a callback afterwards.
 */
using UnityEngine;
using System;

public class BuildingImage : MonoBehaviour {

	[SerializeField]	SpriteRenderer			imageMain;
	[SerializeField]	ImageChanger			imageChanger;

	Building				building;

	public void Initialize(Building building) {
		this.building = building;
	}

	public void UpdateView() {
		imageChanger.Reset();

		//---Image---
		imageMain.sprite = building.buildingView.GetUpgradeSprite();
	}

	public void PlayUpgrade(Action AfterChange) {
		imageChanger.Play( building.buildingView.GetUpgradeSprite(), AfterChange );
	}
}
