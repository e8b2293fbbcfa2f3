/*
 * Wraps a player's stats and inventory behind one object: every method forwards to either the
 * props or the inventory, with no checks or state of its own.
 */
using UnityEngine;



public class TQPlayerLogic {

    /// <summary>
    /// Scenes also read and assign props fields such as health and attack directly, which skips the
    /// clamping done by the props methods.
    /// </summary>
    public TQPlayerProps props;
    public TQPlayerInv inv;

    public TQPlayerLogic(TQPlayerProps props, TQPlayerInv inv)        {
        this.inv = inv;
        this.props = props;
    }

    public void Hurt(int value) {
        this.props.Hurt(value);
    }

    public void Cure(int value)
    {
        this.props.Cure(value);
    }

    public bool IsAlive()
    {
        return this.props.IsAlive();
    }

    public void IncrAttack(int value)
    {
        this.props.IncrAttack(value);
    }

    public void DecrAttack(int value)
    {
        this.props.DecrAttack(value);
    }

    public void AddFind(TQFindKinds find)
    {
        inv.AddFind(find);
    }

    public void DelFind(TQFindKinds find)
    {
        inv.DelFind(find);
    }

    public void ClearInv()
    {
        inv.Clear();
   }

    public bool IsFind(TQFindKinds find)
    {
        return inv.IsFind(find);
   }
}
