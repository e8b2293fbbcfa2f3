/*
 * Scripted sequence that upgrades village buildings one after another. Start hides the at-home
 * markers on the finders, barracks and scouts buildings, marks the level's dialog as shown, and
 * refreshes the interface block. It then starts a coroutine that calls ProcessStep once every
 * deltaTime seconds.
 */
using UnityEngine;
using System.Collections;

public class BuildingUpgradeCinema : MonoBehaviour {
	int step;
	public float deltaTime = 0.4f;
	int maxStep = 40;

	void Start () {
		SwitchCitizen(BuildingTypes.FINDERS, false);
		SwitchCitizen(BuildingTypes.BARRACKS, false);
		SwitchCitizen(BuildingTypes.SCOUTS, false);
		LevelManager.Instance.curLevel.isDialogShowed = true;
		ScreenManager.Instance.interfaceBlock.UpdateView();
		StartCoroutine(NextLevel());
	}

	/// <summary>
	/// Runs maxStep ticks; with deltaTime 0.4 and maxStep 40 it ends after about 16 seconds, though
	/// steps past 23 do nothing.
	/// </summary>
	IEnumerator NextLevel()
	{
		while (step < maxStep)
		{
			yield return new WaitForSeconds(deltaTime);
			step++;
			ProcessStep(step);
		}
	}

	void ProcessStep(int step)
	{
		// Steps 1 to 23 each upgrade one building. Most buildings come up three times, market and
		// wall twice, and princess once, so step 23 at about 9.2 seconds is the last upgrade.
		switch (step)
		{
			case 1:
			Upgrade(BuildingTypes.FINDERS);
			break;
			case 2:
			Upgrade(BuildingTypes.BARRACKS);
			break;
			case 3:
			Upgrade(BuildingTypes.SCOUTS);
			break;
			case 4:
			Upgrade(BuildingTypes.MARKET);
			break;
			case 5:
			Upgrade(BuildingTypes.WALL);
			break;
			case 6:
			Upgrade(BuildingTypes.FINDERS);
			break;
			case 7:
			Upgrade(BuildingTypes.TREE);
			break;
			case 8:
			Upgrade(BuildingTypes.BARRACKS);
			break;
			case 9:
			Upgrade(BuildingTypes.FARM);
			break;
			case 10:
			Upgrade(BuildingTypes.WORKSHOP);
			break;
			case 11:
			Upgrade(BuildingTypes.FINDERS);
			break;
			case 12:
			Upgrade(BuildingTypes.SCOUTS);
			break;
			case 13:
			Upgrade(BuildingTypes.FARM);
			break;
			case 14:
			Upgrade(BuildingTypes.TREE);
			break;
			case 15:
			Upgrade(BuildingTypes.PRINCESS);
			break;
			case 16:
			Upgrade(BuildingTypes.BARRACKS);
			break;
			case 17:
			Upgrade(BuildingTypes.WALL);
			break;
			case 18:
			Upgrade(BuildingTypes.WORKSHOP);
			break;
			case 19:
			Upgrade(BuildingTypes.SCOUTS);
			break;
			case 20:
			Upgrade(BuildingTypes.FARM);
			break;
			case 21:
			Upgrade(BuildingTypes.TREE);
			break;
			case 22:
			Upgrade(BuildingTypes.WORKSHOP);
			break;
			case 23:
			Upgrade(BuildingTypes.MARKET);
			break;

		}
	}

	void Upgrade(BuildingTypes type)
	{
		WorldManager.Instance.village.GetBuilding(type).Upgrade();
	}

	void SwitchCitizen(BuildingTypes type, bool on)
	{
		WorldManager.Instance.village.GetBuilding(type).buildingView.SwitchTrollAtHomeMarker(on);
	}
}
