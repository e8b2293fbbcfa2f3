/*
 * Hands out sector action panels and selection views to callers and takes them back. Each Get call
 * reuses the last freed instance or clones and initialises a new one, then places it under the
 * given parent. Each Free call deactivates the instance and moves it back under this manager.
 */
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

  /// <summary>
  /// Last in, first out: the most recently freed instance is handed out first. Nothing here
  /// destroys pooled instances.
  /// </summary>
  private Stack<SectorActionsPrefab> freeActions = new Stack<SectorActionsPrefab>();
  private Stack<SelectionView> freeSelections = new Stack<SelectionView>();

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);

    isloaded = true;
  }

  public SectorActionsPrefab GetActions(Transform parent) {
    SectorActionsPrefab actions;
    // A pooled instance is not initialised again and comes back still inactive. Only a fresh clone
    // runs Initialize.
    if (freeActions.Count > 0) {
      actions = freeActions.Pop();
    } else {
      actions = Instantiate(actionsPrefab.gameObject).GetComponent<SectorActionsPrefab>();
      actions.Initialize();
    }
    Place(actions.transform, parent);
    return actions;
  }

  public void FreeAction(SectorActionsPrefab actions) {
    actions.gameObject.SetActive(false);
    Place(actions.transform, transform);
    freeActions.Push(actions);
  }

  public SelectionView GetSelection(Transform parent) {
    SelectionView selection;
    if (freeSelections.Count > 0) {
      selection = freeSelections.Pop();
    } else {
      selection = Instantiate(selectionPrefab.gameObject).GetComponent<SelectionView>();
      selection.Initialize();
    }
    Place(selection.transform, parent);
    return selection;
  }

  public void FreeSelection(SelectionView selection) {
    selection.gameObject.SetActive(false);
    Place(selection.transform, transform);
    freeSelections.Push(selection);
  }

  /// <summary>
  /// Setting parent keeps the world transform, so the local position and scale are reset afterwards
  /// to sit exactly on the parent.
  /// </summary>
  private void Place(Transform t, Transform parent) {
    t.parent = parent;
    t.localPosition = Vector3.zero;
    t.localScale = Vector3.one;
  }
}
