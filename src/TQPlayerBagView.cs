/*
 * Shows a player's inventory as its string form.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQPlayerBagView : MonoBehaviour
{
    [SerializeField]
    private Text text;

    public void UpdateView(TQPlayerInv inv)
    {
        text.text = inv.ToString();
    }
}
