/*
 * Offers an item exchange with another troll walker on a different sector. IsAvailable chains the
 * checks on the other troll, the distance, free inventory space and the acting troll's own
 * condition. Do only opens the exchange inventory panel for both trolls.
 */
using UnityEngine;

public class ActionExchange : IAction
{
	public ActionExchange()
	{}

	public override void SetupType()
	{
		actionType = ActionTypes.Exchange;
	}

	public override bool IsAvailable(ITroll troll)
	{
        // IsGriblerOnSector runs first, so the TrollWalker cast in IsFreeSpaceAtGribler is reached
        // only when a Trojan walker is known to be there.
        return 
            IsGriblerOnSector() &&
            IsNotMySector() &&
            IsFreeSpaceAtGribler() &&
            !sector.walkPlace.IsFog() &&
            !troll.parameters.isWeb &&
            !troll.parameters.isFrozen &&
            troll.parameters.power > 0;
	}
    private bool IsGriblerOnSector()
    {
        return 
            sector.walkPlace.walker != null &&
            sector.walkPlace.walker.walkerType == WalkerTypes.Trojan &&
            !sector.walkPlace.GetTroll().parameters.IsDead() &&
            !sector.walkPlace.GetTroll().parameters.isWeb &&
            !sector.walkPlace.GetTroll().parameters.isFrozen &&
            !sector.changeSurfaceProcessor.isChanging;
    }

    private bool IsNotMySector()
    {
        return troll.walker.sector != sector;
    }

    private bool IsFreeSpaceAtGribler()
    {
        TrollWalker other = (TrollWalker)sector.walkPlace.walker;

        return other.troll.inventory.IsFull() == false;
    }

	/// <summary>
	/// Do spends no power and does not close the action menu. It only opens the shared exchange
	/// panel.
	/// </summary>
	public override void Do()
	{
        TrollWalker other = (TrollWalker)sector.walkPlace.walker;
        ScreenManager.Instance.mapScreen.GetTrollPanel().OpenExchangeInventory(troll, other.troll);
    }

	/// <summary>
	/// There is no power check, so the state is either Allowed or Hide.
	/// </summary>
	public override void SetupState()
	{
		if (IsAvailable(troll))
		{
			state = ActionStates.Allowed;
		}
		else
		{
			state = ActionStates.Hide;
		}
	}
}
