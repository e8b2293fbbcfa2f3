/*
 * Difficulty level button view that swaps its sprite and text color between the active and passive
 * pair; the dialog passes true for the currently selected level.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyLevelChanger: MonoBehaviour
{
    [SerializeField] Sprite imageActive;
    [SerializeField] Sprite imagePassive;

    [SerializeField] Color colorTextActive;
    [SerializeField] Color colorTextPassive;

    [SerializeField] SpriteRenderer image;
    [SerializeField] Text text;

    public void UpdateView(bool isActive)
    {
        if(isActive)
        {
            text.color = colorTextActive;
            image.sprite = imageActive;
        }
        else
        {
            text.color = colorTextPassive;
            image.sprite = imagePassive;
        }
    }
}
