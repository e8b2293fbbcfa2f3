/*
 * One troll's slot in the troll panel. Initialize passes the troll to each sub-view and takes the
 * cell controller from this object, so it must run before UpdateView or any selection call. A
 * click reports to the parent list, which calls Select on the chosen slot and Unselect on the
 * others. Select clears the attention marker and opens map actions for a live troll or closes them
 * for a dead one.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TrollPanelTroll : MonoBehaviour, IAttentionChecker
{
	[SerializeField]
	private TrollPanelTrolls panel;

	[SerializeField]
	private BuildingCitizenInventory inventory;

	[SerializeField]
	private ITroll troll;

	[SerializeField]
	private TrollPanelTrollProperties properties;

	[SerializeField]
	private TrollPanelTrollFace face;

	[SerializeField]
	private TrollPanelPower power;

	[SerializeField]
	private BuildingCitizenMessageView message;

	[SerializeField]
	private GameObject buttonBag;

	[SerializeField]
	private GameObject buttonHouse;

	[SerializeField]
	private TrollPanelInfographics infographics;

	[SerializeField]
	private BuildingLiveHouseDialog houseDialog;

	[SerializeField]
	private AttentionMarkerView attentionMarkerView;

	private CellControllerTroll cell;

	private bool isSelect;

	private bool isAttention;

	public TrollPanelTroll()
		: base()
	{
	}

	public void Initialize()
	{
		properties.Initialize(troll);
		power.Initialize(troll);
		face.Initialize(troll);
		inventory.Initialize(troll);
		message.Initialize(troll);
		// The cell controller must sit on the same GameObject, and it is fetched before Unselect
		// below uses it.
		cell = GetComponent<CellControllerTroll>();
		cell.Initialize();
		infographics.Initialize(troll);
		// Every slot starts unselected, with its cell blocked and its inventory closed.
		Unselect();
		attentionMarkerView.Initialize(this);
	}

	public void UpdateView()
	{
		// Hides the whole slot while the troll's building is off.
		base.gameObject.SetActive(troll.building.isOn);
		SetupPropertiesVisibility();
		properties.UpdateView();
		face.UpdateView();
		power.UpdateView();
		cell.CheckState();
		infographics.UpdateView();
		attentionMarkerView.Check();
	}

	/// <summary>
	/// Properties show only for a selected live troll. A selected dead troll shows the house button
	/// instead, and an unselected slot shows neither.
	/// </summary>
	private void SetupPropertiesVisibility()
	{
		if (isSelect)
		{
			if (!troll.parameters.IsDead())
			{
				properties.Show();
				buttonHouse.SetActive(value: false);
			}
			else
			{
				properties.Hide();
				buttonHouse.SetActive(value: true);
			}
		}
		else
		{
			properties.Hide();
			buttonHouse.SetActive(value: false);
		}
	}

	public void Select()
	{
		// Attention is cleared before the marker is rechecked, so the marker drops as soon as the
		// troll is selected.
		isAttention = false;
		attentionMarkerView.Check();
		isSelect = true;
		cell.SetState(CellStates.FREE);
		troll.walker.isSelected = true;
		if (!troll.parameters.isDead)
		{
			ScreenManager.Instance.mapScreen.ShowActionsIfSelected(troll);
		}
		else
		{
			ScreenManager.Instance.mapScreen.CloseActions();
		}
		SetupPropertiesVisibility();
	}

	public void Unselect()
	{
		cell.SetState(CellStates.BLOCKED);
		isSelect = false;
		troll.walker.isSelected = false;
		SetupPropertiesVisibility();
		CloseInventory();
	}

	public void OnMouseDown()
	{
		// A click only counts while the interface reports itself active.
		if (ScreenManager.Instance.interfaceBlock.IsActiveInterface())
		{
			SoundManager.Instance.Play(Sounds.TrollPanelSelect);
			panel.TrollIsSelected(this);
		}
	}

	public ITroll GetTroll()
	{
		return troll;
	}

	/// <summary>
	/// Outside the player's turn nothing opens.
	/// </summary>
	public void OpenInventory()
	{
		if (GameManager.Instance.IsPlayerTurn())
		{
			inventory.OpenInventory();
			inventory.Show();
			HideButtonBag();
		}
	}

	/// <summary>
	/// Unlike OpenInventory, this opens regardless of whose turn it is.
	/// </summary>
	public void OpenExchangeInventory(ITroll trollFrom, ITroll trollTo)
	{
		inventory.OpenExchangeInventory(trollFrom, trollTo);
		inventory.Show();
		HideButtonBag();
	}

	public void CloseInventory()
	{
		inventory.ClearInventory();
		inventory.Close();
		ShowButtonBag();
	}

	public void CloseAnimation()
	{
		message.Close();
		troll.walker.GetView().CloseAnimations();
	}

	public void ShowButtonBag()
	{
		buttonBag.SetActive(value: true);
	}

	public void HideButtonBag()
	{
		buttonBag.SetActive(value: false);
	}

	public void OpenHouse()
	{
		if (GameManager.Instance.IsPlayerTurn())
		{
			ScreenManager.Instance.OpenScreen(houseDialog);
		}
	}

	public bool IsAttention()
	{
		return isAttention;
	}

	public void SwitchAttention(bool on)
	{
		isAttention = on;
		attentionMarkerView.Check();
	}
}
