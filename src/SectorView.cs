using UnityEngine;

/// <summary>
/// The view of one hex: it binds its sub-views to the sector and refreshes them together. The
/// prefab may leave out a sub-view it has no use for.
/// </summary>
public class SectorView : MonoBehaviour {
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
  public void Initialize() {
    if (bg != null) bg.Initialize();
    if (fog != null) fog.Initialize();
    if (actions != null) actions.Initialize();
    if (selection != null) selection.Initialize();
    if (walkPlaceView != null) walkPlaceView.Initialize();
    if (find != null) find.Initialize();
    if (smoothlyShowControl != null) smoothlyShowControl.Initialize();
  }

  /// <summary>
  /// Binds every sub-view to the sector and shows its state at once, without animations.
  /// </summary>
  public void Setup(Sector sector) {
    this.sector = sector;
    if (bg != null) bg.Setup(sector);
    if (fog != null) fog.Setup(sector);
    if (web != null) web.Setup(sector);
    if (storm != null) storm.Initialize(sector);
    if (torch != null) torch.Initialize(sector);
    if (terrmorphView != null) terrmorphView.Initialize(sector);
    if (quest != null) quest.Initialize(sector);
    if (actions != null) actions.Setup(sector);
    if (walkPlaceView != null) walkPlaceView.SetSector(sector);
    if (trap != null) trap.Initialize(sector);
    if (find != null) find.Setup(sector);

    if (fog != null) fog.UpdateInMoment();
    UpdateView();
  }

  public SectorViewBG GetBG() {
    return bg;
  }

  public SectorTorchView GetTorch() {
    return torch;
  }

  public void ShowStorm() {
    storm.ShowStorm();
  }

  public Vector3 GetLocalPosition() {
    return transform.localPosition;
  }

  public Transform GetParentPlaceForWalker(IMapWalker walker) {
    if (walkPlaceView != null) {
      return walkPlaceView.GetParentPlaceForWalker(walker);
    }
    return transform;
  }

  public void UpdateView() {
    if (sector == null) {
      return;
    }
    if (bg != null) bg.UpdateView();
    if (fog != null) fog.UpdateView();
    if (web != null) web.UpdateView();
    if (storm != null) storm.UpdateView();
    if (terrmorphView != null) terrmorphView.UpdateView();
    if (quest != null) quest.UpdateView();
    if (find != null) find.UpdateView();
    UpdateTrap();
  }

  /// <summary>
  /// The trap is only ever shown here; it leaves through its catch animation.
  /// </summary>
  private void UpdateTrap() {
    if (trap != null && sector.walkPlace.isTrap && !isTrapShown) {
      isTrapShown = true;
      trap.Show();
    }
  }

  public void CatchInTrap() {
    if (trap == null) {
      return;
    }
    if (!isTrapShown) {
      trap.Show();
    }
    isTrapShown = false;
    trap.Catch(null);
  }

  public void ShowSelection(SectorViewSelectionTypes type) {
    if (selection != null) {
      selection.Show(type);
    }
  }

  /// <summary>
  /// The sector the troll stands on also lets its walk place put the troll forward (the village
  /// shows only the selected troll).
  /// </summary>
  public void ShowActions(ITroll troll) {
    if (actions != null) {
      actions.ShowActions(troll);
    }
    if (walkPlaceView != null && troll.walker.sector == sector) {
      walkPlaceView.ShowSelection(troll);
    }
  }

  public void ShowActions(ITroll troll, ActionTypes actionType) {
    if (actions != null) {
      actions.ShowActions(troll, actionType);
    }
  }

  public void CloseActions() {
    if (actions != null) actions.CloseActions();
    if (selection != null) selection.Hide();
    if (walkPlaceView != null) walkPlaceView.CloseSelection();
  }
}
