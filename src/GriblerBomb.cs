using System;
using UnityEngine;

/// <summary>
/// The finder's quartz bomb: a GrenadeView flies from the troll to the target sector, explodes,
/// and then the caller's action (the damage) runs. Nothing initializes it, so it does so itself on
/// the first throw.
/// </summary>
public class GriblerBomb : MonoBehaviour
{
    [SerializeField] private GrenadeView grenade;

    private Action After;
    private bool isMove;

    /// <summary>
    /// The grenade is put under the thrower, the troll's transform, first, so the flight starts there.
    /// </summary>
    public void Play(Transform from, Sector sFrom, Sector sTo, Action after)
    {
        grenade.transform.parent = from;
        grenade.Initialize();

        After = after;
        isMove = true;
        grenade.MoveTo(sTo, AfterBoom);
    }

    private void AfterBoom()
    {
        if (!isMove)
        {
            return;
        }
        isMove = false;
        Action after = After;
        After = null;
        if (after != null)
        {
            after();
        }
    }
}
