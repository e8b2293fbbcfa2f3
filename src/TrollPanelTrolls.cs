/*
 * Holds every troll slot and tracks the current one. Selecting by slot or by troll selects each
 * matching slot, unselects the rest and makes the match current. If the parent panel reports its
 * inventory open, the inventory reopens on the new current slot. Initialize stores that parent
 * panel, so it must run before any selection.
 */
using UnityEngine;

public class TrollPanelTrolls : MonoBehaviour
{
	[SerializeField]
	private TrollPanelTroll[] trolls;

	[SerializeField]
	private TrollPanelTroll currentTroll;

	[SerializeField]
	private TrollPanel trollPanel;

	public TrollPanelTrolls()
		: base()
	{
	}

	public void Initialize(TrollPanel dialog)
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			trolls[i].Initialize();
		}
		trollPanel = dialog;
	}

	public void UpdateView()
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			trolls[i].UpdateView();
		}
	}

	/// <summary>
	/// With no current slot nothing happens. Otherwise map actions close first, and Select may then
	/// reopen them for a live troll.
	/// </summary>
	public void SelectCurrentTroll()
	{
		if (currentTroll != null)
		{
			ScreenManager.Instance.mapScreen.CloseActions();
			currentTroll.Select();
		}
	}

	public void TrollIsSelected(TrollPanelTroll selectedTroll)
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			if (trolls[i] == selectedTroll)
			{
				SelectTrollPanel(trolls[i]);
			}
			else
			{
				UnSelectTroll(trolls[i]);
			}
		}
	}

	/// <summary>
	/// If no slot holds the troll, every slot is unselected and the current slot stays as it was.
	/// </summary>
	public void SelectTroll(ITroll troll)
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			if (trolls[i].GetTroll() == troll)
			{
				SelectTrollPanel(trolls[i]);
			}
			else
			{
				UnSelectTroll(trolls[i]);
			}
		}
	}

	private void SelectTrollPanel(TrollPanelTroll panel)
	{
		panel.Select();
		currentTroll = panel;
		if (trollPanel.isInventoryOpen)
		{
			currentTroll.OpenInventory();
		}
	}

	private void UnSelectTroll(TrollPanelTroll panel)
	{
		panel.Unselect();
	}

	/// <summary>
	/// Fails if currentTroll is unset, since no null check is made.
	/// </summary>
	public ITroll GetCurrentTroll()
	{
		return currentTroll.GetTroll();
	}

	public void OpenExchangeInventory(ITroll trollFrom, ITroll trollTo)
	{
		currentTroll.OpenExchangeInventory(trollFrom, trollTo);
	}

	public void OpenInventory()
	{
		currentTroll.OpenInventory();
	}

	public void CloseInventory()
	{
		currentTroll.CloseInventory();
		currentTroll.UpdateView();
	}

	public bool IsOpenedInventory()
	{
		return trollPanel.isInventoryOpen;
	}

	public void CloseAnimation()
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			trolls[i].CloseAnimation();
		}
	}

	public void ProcessTurn()
	{
		SelectCurrentTroll();
	}

	public void SwitchAttention(TrollTypes trollType, bool on)
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			if (trolls[i].GetTroll().trollType == trollType)
			{
				trolls[i].SwitchAttention(on);
			}
		}
	}

	/// <summary>
	/// Answers from the first slot with that troll type, and returns false when none matches.
	/// </summary>
	public bool IsAttention(TrollTypes trollType)
	{
		for (int i = 0; i < trolls.Length; i++)
		{
			if (trolls[i].GetTroll().trollType == trollType)
			{
				return trolls[i].IsAttention();
			}
		}
		return false;
	}
}
