using UnityEngine;

/// <summary>
/// Lights a torch on the troll's own sector. The sector's torch view lets the player pick the torch
/// or the crystal torch, and spends it (SectorTorchView.OnSelect).
/// </summary>
public class ActionTorch : IAction
{
	public ActionTorch()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Torch;
	}

	/// <summary>
	/// The torch view spends the find of the troll that stands on the sector, so the troll must
	/// stand there itself (in the village nobody does); a sector holds one torch.
	/// </summary>
	public override bool IsAvailable(ITroll troll)
	{
		return (IsAvForTroll(troll) &&
			sector.walkPlace.GetTroll() == troll &&
			sector.walkPlace.torch == FindKinds.None);
	}

	public override void Do()
	{
		ScreenManager.Instance.mapScreen.CloseActions();
		sector.view.GetTorch().Show();
	}
}
