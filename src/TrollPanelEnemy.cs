/*
 * Displays an enemy's properties and remembers that enemy so UpdateView can refresh them; Hide
 * clears it.
 */
using UnityEngine;

public class TrollPanelEnemy : MonoBehaviour
{
    [SerializeField]
    TrollPanelEnemyProperties properties;
    [SerializeField]
    SpriteRenderer image;

    Enemy enemy;
    void Setup(Enemy enemy)
    {
        // A null argument keeps the stored enemy, so Show(null) redisplays it and UpdateView after
        // Hide does nothing.
        if (enemy != null)
        {
            this.enemy = enemy;
            properties.Setup(enemy);
        }
    }

    public void Show(Enemy enemy)
    {
        Setup(enemy);
        Show();
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        enemy = null;
        gameObject.SetActive(false);
    }

    public void UpdateView()
    {
        Setup(enemy);
    }
}
