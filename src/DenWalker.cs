/*
 * Adapts a den to the IMapWalker interface, so sector and battle code can treat it like other
 * walkers. A den never moves, is hostile only to living trolls, takes damage through DenProperties
 * and is destroyed after its view's kill animation. Initialize must run first, because it sets
 * den, walkerType and the view.
 */
using UnityEngine;

public class DenWalker : IMapWalker
{
    [SerializeField] private DenWalkerView view;

    public Den den { get; private set; }

    public void Initialize(Den den)
    {
        this.den = den;
        walkerType = WalkerTypes.Den;
        view.Initialize(den);
    }

    public override void UpdateView()
    {
        view.UpdateView();
    }

    public void Show()
    {
        view.Show();
    }

    /// <summary>
    /// The walker leaves the old sector before joining the new one, so it is never listed in both.
    /// The den is then reparented under the sector's slot. Its local position is not reset here;
    /// PlaceToZeroPosition does that.
    /// </summary>
    public void SetSector(Sector newSector)
    {
        if (sector != null)
        {
            sector.walkPlace.ClearWalker(this);
        }
        sector = newSector;
        sector.walkPlace.AddWalker(this);
        den.transform.parent = sector.view.GetParentPlaceForWalker(this);
    }

    public void PlaceToZeroPosition()
    {
        den.transform.localPosition = Vector3.zero;
    }

    public override bool IsOpponentForWalker(IMapWalker walker)
    {
        // Hostile only while the den itself is alive, and only toward a living Troll that is not
        // this walker.
        return !den.properties.IsDead() && walker.IsAlive() 
               && walker != this && walker.walkerType == WalkerTypes.Troll;
    }

    public override int GetAttack()
    {
        return den.properties.GetAttackWithBonus();
    }

    public override void Hurt(int hurt)
    {
        den.properties.Hurt(hurt);
    }

    public override void CheckDead()
    {
        if (den.properties.IsDead())
        {
            // Kill is passed as a callback, so the den is destroyed only after the view finishes.
            view.Kill(Kill);
        }
    }

    public override void PlayReflectionAttackOnSector(Sector sector)
    {
        // A den plays no counter-animation; it only redraws its view.
        UpdateView();
    }

    public void Kill()
    {
        MapManager.Instance.walkersManager.DestroyDen(den);
    }

    public override bool IsAlive()
    {
        return !den.properties.IsDead();
    }

    public override bool IsCanMove()
    {
        return false;
    }
}
