/*
 * Shows this object only when its sector is a quest sector. The quest selection child is created
 * from a loaded prefab the first time the view is switched on and kept afterward. A null sector,
 * as before Initialize, switches the view off.
 */
using UnityEngine;

public class SectorQuestView : MonoBehaviour
{
	private Sector sector;

	private SectorQuestSelection selection;

	public void Initialize(Sector sector)
	{
		this.sector = sector;
	}

	public void UpdateView()
	{
		if (sector != null && sector.quest.IsQuestSector())
		{
			SwitchOn();
		}
		else
		{
			SwitchOff();
		}
	}

	private void InitPrefabs()
	{
		if (selection == null)
		{
			GameObject prefab = PrefabLoader.GetPrefab("QuestSectors/QuestSelection");
			prefab.transform.parent = base.transform;
			prefab.transform.localPosition = new Vector3(0f, 0f, -0.1f);
			prefab.transform.localScale = Vector3.one;
			selection = prefab.GetComponent<SectorQuestSelection>();
		}
	}

	private void SwitchOn()
	{
		InitPrefabs();
		base.gameObject.SetActive(true);
	}

	private void SwitchOff()
	{
		base.gameObject.SetActive(false);
	}
}
