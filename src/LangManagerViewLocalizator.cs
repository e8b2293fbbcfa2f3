/*
 * Reapplies localization to every LocalizableTextView under the configured parent objects,
 * inactive ones included, since GetComponentsInChildren is passed true.
 */
using UnityEngine;

public class LangManagerViewLocalizator : MonoBehaviour {
  [SerializeField]
  private GameObject[] parents;

  public void LocalizeViews() {
    for (int i = 0; i < parents.Length; i++) {
      var views = parents[i].GetComponentsInChildren<LocalizableTextView>(true);
      for (int j = 0; j < views.Length; j++) {
        views[j].Localize();
      }
    }
  }
}
