/*
 * Panel for handing a find from one troll to another. Show records both trolls and activates the
 * panel and every tab, and Hide deactivates them. A cell click then moves the chosen find across,
 * so Show must run before any cell is clicked.
 */
using UnityEngine;

public class TrollPanelExchange : MonoBehaviour
{
	[SerializeField]
	private GameObject[] tabs;

	private ITroll trollFrom;

	private ITroll trollTo;

	public TrollPanelExchange()
		: base()
	{
	}

	public void Show(ITroll trollFrom, ITroll trollTo)
	{
		this.trollFrom = trollFrom;
		this.trollTo = trollTo;
		base.gameObject.SetActive(value: true);
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].SetActive(value: true);
		}
	}

	public void Hide()
	{
		base.gameObject.SetActive(value: false);
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].SetActive(value: false);
		}
	}

	/// <summary>
	/// Clicking an empty slot does nothing. Otherwise the giver pays one power, the find leaves
	/// slot i and goes to the receiver's first free cell, and both trolls refresh. The inventory
	/// then closes, a confirmation dialog opens and the current troll's actions show again.
	/// </summary>
	public void OnSelectCell(int i)
	{
		if (trollFrom.inventory.GetFind(i) != null)
		{
			trollFrom.parameters.DecreasePower(1);
			Find find = trollFrom.inventory.GetFind(i);
			trollFrom.inventory.RemoveFind(i);
			trollTo.inventory.AddFindAtFreeCell(find);
			trollFrom.UpdateView();
			trollTo.UpdateView();
			ScreenManager.Instance.mapScreen.GetTrollPanel().CloseInventory();
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_FindExchanged_h), LSM.S(LocalStrings.MESSAGE_FindExchanged_d), null, true);
			ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
		}
	}
}
