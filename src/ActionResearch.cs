/*
 * Clears the fog on the target sector for a troll, then may also clear fog on adjacent sectors by
 * chance if the troll carries a spy glass or a loupe. SetupState shows the action only while the
 * sector is fogged and the troll may research. It then picks Allowed or NoPower by comparing the
 * sector's walk price with the troll's power.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionResearch : IAction
{
    int probBonusResearch = 50;

    public ActionResearch()
    {
    }

    public override void SetupType()
    {
        actionType = ActionTypes.Research;
    }

    public override bool IsAvailable(ITroll troll)
    {
        return sector.walkPlace.IsFog() && IsAvForTroll(troll);
    }

    public override void Do()
    {
        SoundManager.Instance.Play(Sounds.ActionClearFog);
        // The callback re-shows the troll's actions once this sector's fog is gone. Neighbours
        // cleared later get no callback.
        sector.walkPlace.ClearFog(ShowActionsForTrollIfSelected);
        sector.UpdateView();
        ProcessAfterAction();
        LevelManager.Instance.ProcessAction(LevelTargetActions.ResearchSector);

        // SpyGlass is tested first, so a troll holding both finds gets the higher chance.
        if (troll.inventory.HasFind(FindKinds.SpyGlass))
        {
            ResearchNeighborhood(60);
        }
        else if (troll.inventory.HasFind(FindKinds.Loupe))
        {
            ResearchNeighborhood(20);              
        }
    }

    void ResearchNeighborhood(int prob)
    {
        // Only the ring at distance 1 is fetched, so the bonus never reaches sectors two steps
        // away.
        List<Sector> neigbhours = MapManager.Instance.sectorsStructure.GetNeighbours(sector, 1);

        for (int i = 0; i < neigbhours.Count; i++)
        {
            // Village sectors and sectors already clear are skipped. Because && short-circuits, a
            // random roll is spent only on fogged non-village neighbours.
            if (neigbhours[i].surface.surfaceType != SurfaceTypes.Village && neigbhours[i].walkPlace.IsFog()
                && IsBonusRes(prob))
            {
                neigbhours[i].walkPlace.ClearFog();
                neigbhours[i].UpdateView();
            }
        }
    }

    bool IsBonusRes(int prob)
    {
        bool res = false;
        // The int overload returns 0..99, and the test below includes prob itself. So prob 60
        // passes on 61 of 100 values and prob 20 on 21.
        int value = Random.Range(0, 100);
        res = value <= prob;
        return res;
    }

    public override void SetupState()
    {
        if (IsAvailable(troll))
        {
            if (IsActionSafeForPower())
            {
                state = ActionStates.Allowed;
            }
            else
            {
                state = ActionStates.NoPower;
            }
        }
        else
        {
            state = ActionStates.Hide;
        }
    }
}
