using UnityEngine;

/// <summary>
/// The "!" mark, shown while its checker wants attention.
/// </summary>
public class AttentionMarkerView : MonoBehaviour
{
  /// <summary>
  /// The mark itself; this object when unset.
  /// </summary>
  [SerializeField] GameObject marker;

  IAttentionChecker checker;

  public void Initialize(IAttentionChecker checker) {
    this.checker = checker;
    Check();
  }

  public void Check() {
    GameObject mark = marker != null ? marker : gameObject;
    mark.SetActive(checker != null && checker.IsAttention());
  }
}
