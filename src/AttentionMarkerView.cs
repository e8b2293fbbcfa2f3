using UnityEngine;

/// <summary>
/// The "!" mark, shown while its checker wants attention.
/// </summary>
public class AttentionMarkerView : MonoBehaviour
{
    /// <summary>
    /// The mark itself.
    /// </summary>
    [SerializeField] GameObject marker;

    IAttentionChecker checker;

    public void Initialize(IAttentionChecker checker)
    {
        this.checker = checker;
        Check();
    }

    public void Check()
    {
        marker.SetActive(checker != null && checker.IsAttention());
    }
}
