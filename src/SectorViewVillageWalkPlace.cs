/*
 * Village walk place view that parks each troll type at its own spot. While a troll is selected,
 * every troll in the village is hidden and the selected one is shown at the warrior spot as the
 * center. Closing the selection puts each living troll in the village back on its own spot.
 */
using UnityEngine;

public class SectorViewVillageWalkPlace : ISectorViewWalkPlace
{
	[SerializeField]
	private GameObject placeForFinder;

	[SerializeField]
	private GameObject placeForWarrior;

	[SerializeField]
	private GameObject placeForScout;

	[SerializeField]
	private GameObject placeForPrincess;

	public override Transform GetParentPlaceForWalker(IMapWalker walker)
	{
		// Non-troll walkers and unlisted troll types use this object's own transform.
		if (walker.walkerType == WalkerTypes.Troll)
		{
			TrollWalker trollWalker = (TrollWalker)walker;
			switch (trollWalker.troll.trollType)
			{
			case TrollTypes.FINDER:
				return placeForFinder.transform;
			case TrollTypes.WARRIOR:
				return placeForWarrior.transform;
			case TrollTypes.SCOUT:
				return placeForScout.transform;
			case TrollTypes.PRINCESS:
				return placeForPrincess.transform;
			default:
				return base.transform;
			}
		}
		return base.transform;
	}

	public override void ShowSelection(ITroll troll)
	{
		HideTrollsExclusiveTroll(troll);
		PutTrollAtCenter(troll);
	}

	public override void CloseSelection()
	{
		ResetTrolls();
	}

	private void HideTrollsExclusiveTroll(ITroll troll)
	{
		HideTrollIfInVillage(TrollsManager.Instance.finder);
		HideTrollIfInVillage(TrollsManager.Instance.warrior);
		HideTrollIfInVillage(TrollsManager.Instance.scout);
		HideTrollIfInVillage(TrollsManager.Instance.princess);
		// Show runs after the hides, so the selected troll stays visible even when it is in the
		// village.
		troll.walker.GetView().Show();
	}

	private void HideTrollIfInVillage(ITroll troll)
	{
		if (troll.walker.IsAtVillage())
		{
			troll.walker.GetView().Hide();
		}
	}

	private void PutTrollAtCenter(ITroll troll)
	{
		// The warrior spot serves as the center, so the selected troll and the warrior share it
		// until ResetTrolls.
		troll.walker.GetView().SetWalkPlace(placeForWarrior.transform);
		troll.walker.GetView().MoveToStartPositionNoStep();
	}

	private void ResetTrolls()
	{
		PutTrollOnHisWalkPlaceIfInVillage(TrollsManager.Instance.finder);
		PutTrollOnHisWalkPlaceIfInVillage(TrollsManager.Instance.warrior);
		PutTrollOnHisWalkPlaceIfInVillage(TrollsManager.Instance.scout);
		PutTrollOnHisWalkPlaceIfInVillage(TrollsManager.Instance.princess);
	}

	private void PutTrollOnHisWalkPlaceIfInVillage(ITroll troll)
	{
		// Dead trolls are skipped, so they stay hidden if ShowSelection hid them.
		if (troll.walker.IsAtVillage() && !troll.parameters.isDead)
		{
			troll.walker.GetView().Show();
			troll.walker.GetView().SetWalkPlace(GetParentPlaceForWalker(troll.walker));
			troll.walker.GetView().MoveToStartPositionNoStep();
		}
	}
}
