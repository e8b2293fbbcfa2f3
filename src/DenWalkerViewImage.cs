/*
 * Shows a den's sprite, which the walkers manager looks up by enemy kind. Initialize must run
 * before UpdateView.
 */
using UnityEngine;

public class DenWalkerViewImage : MonoBehaviour
{
    [SerializeField] private SpriteRenderer image;
    private Den den;

    public void Initialize(Den den)
    {
        this.den = den;
    }

    public void UpdateView()
    {
        image.sprite = MapManager.Instance.walkersManager.GetEnemyDenSprite(den.properties.enemyKind);
    }
}
