/*
 * Toggle view that shows the active or passive sprite for a boolean option, as the dialog does for
 * the gribler check.
 */
using UnityEngine;

public class DifficultyLevelOption : MonoBehaviour
{
    [SerializeField] Sprite imageActive;
    [SerializeField] Sprite imagePassive;

    [SerializeField] SpriteRenderer image;

    public void UpdateView(bool isActive)
    {
        if(isActive)
        {
            image.sprite = imageActive;
        }
        else
        {
            image.sprite = imagePassive;
        }
    }
}
