/*
 * Fronts an actions prefab for one sector. When none is assigned, one is borrowed from
 * PrefabManager on first show, set up and activated. On close it waits for the prefab's hide
 * callback to deactivate it, and with isNeedToFreePrefab set it returns the prefab and clears the
 * reference, so the next show borrows again.
 */
using UnityEngine;

public class SectorActionsView : MonoBehaviour
{
	[SerializeField]
	private SectorActionsPrefab actionsPrefab;

	public bool isNeedToFreePrefab;

	private Sector sector;

	public void Initialize()
	{
		if (actionsPrefab != null)
		{
			actionsPrefab.Initialize();
		}
	}

	public void Setup(Sector sector)
	{
		this.sector = sector;
		if (actionsPrefab != null)
		{
			actionsPrefab.Setup(sector);
		}
	}

	public void ShowActions(ITroll troll, ActionTypes actionType)
	{
		InitializePrefab();
		if (actionsPrefab != null)
		{
			actionsPrefab.ShowActions(troll, actionType);
		}
	}

	public void ShowActions(ITroll troll)
	{
		InitializePrefab();
		if (actionsPrefab != null)
		{
			actionsPrefab.ShowActions(troll);
		}
	}

	private void InitializePrefab()
	{
		if (actionsPrefab == null)
		{
			actionsPrefab = PrefabManager.Instance.GetActions(base.transform);
		}
		// Setup runs on every show, so a borrowed prefab gets this sector even if it last served
		// another one.
		actionsPrefab.Setup(sector);
		actionsPrefab.gameObject.SetActive(true);
	}

	public void CloseActions()
	{
		if (actionsPrefab != null)
		{
			actionsPrefab.CloseActions(FreePrefab);
		}
	}

	private void FreePrefab()
	{
		if (actionsPrefab != null)
		{
			actionsPrefab.gameObject.SetActive(false);
			if (isNeedToFreePrefab)
			{
				PrefabManager.Instance.FreeAction(actionsPrefab);
				actionsPrefab = null;
			}
		}
	}
}
