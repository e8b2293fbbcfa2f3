using UnityEngine;

/// <summary>
/// The view of one hex: it binds its sub-views to the sector and refreshes them together.
/// </summary>
public class SectorView : MonoBehaviour
{
	[SerializeField]
	private SectorViewBG bg;

	[SerializeField]
	private SectorViewFog fog;

	[SerializeField]
	private SectorViewWeb web;

	[SerializeField]
	private SectorStormView storm;

	[SerializeField]
	private SectorTorchView torch;

	[SerializeField]
	private SectorQuestView quest;

	[SerializeField]
	private SectorActionsView actions;

	[SerializeField]
	private SectorSelectionView selection;

	[SerializeField]
	private ISectorViewWalkPlace walkPlaceView;

	[SerializeField]
	private TrapView trap;

	public SectorTerramorphingView terrmorphView;

	public SectorViewFind find;

	public SmoothlyShowControl smoothlyShowControl;

	/// <summary>
	/// Set when the view is being destroyed, since Destroy takes effect only at the frame's end.
	/// </summary>
	public bool isDestr;

	private bool isTrapShown;

	public Sector sector { get; private set; }

	/// <summary>
	/// Runs before the sector is known.
	/// </summary>
	public void Initialize()
	{
		bg.Initialize();
		fog.Initialize();
		actions.Initialize();
		selection.Initialize();
		walkPlaceView.Initialize();
		find.Initialize();
		smoothlyShowControl.Initialize();
	}

	/// <summary>
	/// Binds every sub-view to the sector and shows its state at once, without animations.
	/// </summary>
	public void Setup(Sector sector)
	{
		this.sector = sector;
		bg.Setup(sector);
		fog.Setup(sector);
		web.Setup(sector);
		storm.Initialize(sector);
		torch.Initialize(sector);
		terrmorphView.Initialize(sector);
		quest.Initialize(sector);
		actions.Setup(sector);
		walkPlaceView.SetSector(sector);
		trap.Initialize(sector);
		find.Setup(sector);

		fog.UpdateInMoment();
		UpdateView();
	}

	public SectorViewBG GetBG()
	{
		return bg;
	}

	public SectorTorchView GetTorch()
	{
		return torch;
	}

	public void ShowStorm()
	{
		storm.ShowStorm();
	}

	public Vector3 GetLocalPosition()
	{
		return transform.localPosition;
	}

	public Transform GetParentPlaceForWalker(IMapWalker walker)
	{
		return walkPlaceView.GetParentPlaceForWalker(walker);
	}

	public void UpdateView()
	{
		if (sector == null)
		{
			return;
		}
		bg.UpdateView();
		fog.UpdateView();
		web.UpdateView();
		storm.UpdateView();
		terrmorphView.UpdateView();
		quest.UpdateView();
		find.UpdateView();
		UpdateTrap();
	}

	/// <summary>
	/// The trap is only ever shown here; it leaves through its catch animation.
	/// </summary>
	private void UpdateTrap()
	{
		if (sector.walkPlace.isTrap && !isTrapShown)
		{
			isTrapShown = true;
			trap.Show();
		}
	}

	public void CatchInTrap()
	{
		if (!isTrapShown)
		{
			trap.Show();
		}
		isTrapShown = false;
		trap.Catch(null);
	}

	public void ShowSelection(SectorViewSelectionTypes type)
	{
		selection.Show(type);
	}

	/// <summary>
	/// The sector the troll stands on also lets its walk place put the troll forward (the village
	/// shows only the selected troll).
	/// </summary>
	public void ShowActions(ITroll troll)
	{
		actions.ShowActions(troll);
		if (troll.walker.sector == sector)
		{
			walkPlaceView.ShowSelection(troll);
		}
	}

	public void ShowActions(ITroll troll, ActionTypes actionType)
	{
		actions.ShowActions(troll, actionType);
	}

	public void CloseActions()
	{
		actions.CloseActions();
		selection.Hide();
		walkPlaceView.CloseSelection();
	}
}
