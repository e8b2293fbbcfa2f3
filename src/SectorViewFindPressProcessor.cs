/*
 * Opens an info dialog for the find on a sector once its fog is gone. A Question find gets a fixed
 * localized map event message. Any other find gets a dialog titled with the find's name, whose
 * text names the instrument when the find's action is not Hand.
 */
using System;
using System.Text;
using UnityEngine;

public class SectorViewFindPressProcessor : MonoBehaviour
{
	[SerializeField]
	private SectorView sectorView;

	private bool isMouseDown;

	public void ShowFindInfo()
	{
		// Nothing opens on a fogged sector or one with no find.
		if (!sectorView.sector.walkPlace.IsFog() && sectorView.sector.resource.findKind != FindKinds.None)
		{
			if (sectorView.sector.resource.findKind == FindKinds.Question)
			{
				OpenMapEventDialog();
			}
			else
			{
				OpenLearningDialog();
			}
		}
	}

	private void OpenMapEventDialog()
	{
		ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_MapEventOnSector_h), LSM.S(LocalStrings.MESSAGE_MapEventOnSector_d), null, true);
	}

	private void OpenBook(FindKinds find)
	{
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.bookOfRecipes);
		ScreenManager.Instance.bookOfRecipes.OpenPage(find);
	}

	private void OpenLearningDialog()
	{
		sFind sFind = FindsManager.Instance.dictionary.GetSFind(sectorView.sector.resource.findKind);
		ScreenManager.Instance.interfaceBlock.OpenModalDialog(sFind.fName, GetLearningDialog(sFind), null, true);
	}

	private string GetLearningDialog(sFind s)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The body is the first localized line; for instrument finds, the second line, the
		// instrument name in lower case and a closing quote follow.
		stringBuilder.Append(LSM.S(LocalStrings.MESSAGE_PressFindLearnDilog_d1));
		if (IsNeedInstrument(s))
		{
			sFind sFind = GetInstrument(s);
			stringBuilder.Append(LSM.S(LocalStrings.MESSAGE_PressFindLearnDilog_d2));
			stringBuilder.Append(sFind.fName.ToLower());
			stringBuilder.Append("'");
		}
		return stringBuilder.ToString();
	}

	private bool IsNeedInstrument(sFind s)
	{
		return s.action != ActionTypes.Hand;
	}

	private sFind GetInstrument(sFind s)
	{
		// Two dictionary lookups: action type to instrument find kind, then that kind to its
		// entry.
		FindKinds instrumentForAction = FindsManager.Instance.dictionary.GetInstrumentForAction(s.action);
		return FindsManager.Instance.dictionary.GetSFind(instrumentForAction);
	}

	public void OnMouseExit()
	{
		isMouseDown = false;
	}
}
