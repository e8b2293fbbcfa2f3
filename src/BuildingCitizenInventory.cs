using UnityEngine;

/// <summary>
/// The bag of one troll as cells (CellControllerTrollInventory, one per bag slot, in slot order).
/// While the bag is closed its finds wait in a hidden holder; opening it puts them in the cells.
/// </summary>
public class BuildingCitizenInventory : MonoBehaviour {
	/// <summary>
	/// Cell i shows bag slot i.
	/// </summary>
	[SerializeField] CellControllerTrollInventory[] cells;
	/// <summary>
	/// Inactive holder for the finds of a closed bag.
	/// </summary>
	[SerializeField] Transform temporaryPlace;
	/// <summary>
	/// The exchange overlay of the side panel.
	/// </summary>
	[SerializeField] TrollPanelExchange exchange;

	public ITroll troll { get; private set; }

	bool isOpened;

	public void Initialize(ITroll troll) {
		this.troll = troll;
		for (int i = 0; i < cells.Length; i++) {
			cells[i].Initialize();
		}
		isOpened = false;
	}

	public void AddFind(int index, Find find) {
		troll.inventory.AddFind(index, find);
		LevelManager.Instance.ProcessAction(LevelTargetActions.PutFindToGriblerInventory);
	}

	public void RemoveFind(int index) {
		troll.inventory.RemoveFind(index);
	}

	/// <summary>
	/// Slots past the troll's available bag size are blocked; a find already in one still shows and
	/// can be taken out.
	/// </summary>
	public void OpenInventory() {
		isOpened = true;
		int avSize = troll.GetInvAvSize();
		for (int i = 0; i < cells.Length; i++) {
			cells[i].SetState(i < avSize ? CellStates.FREE : CellStates.BLOCKED);
			if (troll.inventory.IsFind(i)) {
				cells[i].PlaceFindOnInventoryOpen(troll.inventory.GetFind(i));
			} else {
				cells[i].CheckState();
			}
		}
	}

	public void OpenExchangeInventory(ITroll trollFrom, ITroll trollTo) {
		OpenInventory();
		exchange.Show(trollFrom, trollTo);
	}

	/// <summary>
	/// Empties the cells only; their finds stay in the bag and wait in the holder.
	/// </summary>
	public void ClearInventory() {
		isOpened = false;
		for (int i = 0; i < cells.Length; i++) {
			Find find = cells[i].GetFind();
			if (find != null) {
				cells[i].Clear();
				// A find that another view of this bag has taken since stays where it is.
				if (find.cell == (ICellController)cells[i]) Park(find);
			}
		}
	}

	public void Show() {
		gameObject.SetActive(true);
	}

	public void Close() {
		exchange.Hide();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// A find added to the bag by the game (taken on the map, a reward, a broken tool's garbage):
	/// into its cell while the bag is open, else into the holder. Either way it knows its cell.
	/// </summary>
	public void PlaceFindAtTemporaryCell(int index, Find f) {
		if (isOpened) {
			cells[index].PlaceFindOnInventoryOpen(f);
			return;
		}
		f.SetCell(cells[index]);
		Park(f);
	}

	void Park(Find f) {
		f.transform.SetParent(temporaryPlace);
	}
}
