/*
 * Localize replaces the text of the Text component on the same object with LangManager.I.S(id),
 * and does nothing when no Text component is present.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizableTextView : MonoBehaviour
{
    [SerializeField]
    private string id;

    public void Localize()
    {
        Text text = GetComponent<Text>();
        if (text != null)
        {
            text.text = LangManager.I.S(id);
        }
    }
}
