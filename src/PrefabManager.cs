using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of the sector action panels and selection views: only the sectors in use hold one. Fresh
/// instances are cloned from the prefabs and initialised once; freed ones wait, inactive, under
/// this object.
/// </summary>
public class PrefabManager : IManager {
  public static PrefabManager Instance { get; private set; }

  [SerializeField] SectorActionsPrefab actionsPrefab;
  [SerializeField] SelectionView selectionPrefab;

  private Stack<SectorActionsPrefab> freeActions;
  private Stack<SelectionView> freeSelections;

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);

    if (freeActions == null) {
      freeActions = new Stack<SectorActionsPrefab>();
      freeSelections = new Stack<SelectionView>();
    }

    isloaded = true;
  }

  public SectorActionsPrefab GetActions(Transform parent) {
    SectorActionsPrefab actions = null;
    // Freed instances destroyed since (with a scene change) compare equal to null and are skipped.
    while (actions == null && freeActions.Count > 0) {
      actions = freeActions.Pop();
    }
    if (actions == null) {
      actions = Instantiate(actionsPrefab.gameObject).GetComponent<SectorActionsPrefab>();
      actions.Initialize();
    }
    Place(actions.transform, parent);
    return actions;
  }

  public void FreeAction(SectorActionsPrefab actions) {
    if (actions != null) {
      actions.gameObject.SetActive(false);
      Place(actions.transform, transform);
      freeActions.Push(actions);
    }
  }

  public SelectionView GetSelection(Transform parent) {
    SelectionView selection = null;
    while (selection == null && freeSelections.Count > 0) {
      selection = freeSelections.Pop();
    }
    if (selection == null) {
      selection = Instantiate(selectionPrefab.gameObject).GetComponent<SelectionView>();
      selection.Initialize();
    }
    Place(selection.transform, parent);
    return selection;
  }

  public void FreeSelection(SelectionView selection) {
    if (selection != null) {
      selection.gameObject.SetActive(false);
      Place(selection.transform, transform);
      freeSelections.Push(selection);
    }
  }

  private void Place(Transform t, Transform parent) {
    t.parent = parent;
    t.localPosition = Vector3.zero;
    t.localScale = Vector3.one;
  }
}
