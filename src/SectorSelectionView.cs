/*
 * Shows a selection highlight of a given type by borrowing a SelectionView from PrefabManager. On
 * Hide the view animates out, then SwitchOff deactivates it and returns it to PrefabManager.
 */
using UnityEngine;

public class SectorSelectionView : MonoBehaviour
{
	private SelectionView view;

	public void Initialize()
	{
	}

	public void Show(SectorViewSelectionTypes type)
	{
		InitSelectionView();
		if (view != null)
		{
			view.Show(type);
		}
		base.gameObject.SetActive(true);
	}

	private void InitSelectionView()
	{
		if (view == null)
		{
			view = PrefabManager.Instance.GetSelection(base.transform);
		}
	}

	public void Hide()
	{
		if (view != null)
		{
			view.Hide(SwitchOff);
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	public void SwitchOff()
	{
		if (view != null)
		{
			view.gameObject.SetActive(false);
			PrefabManager.Instance.FreeSelection(view);
			view = null;
		}
	}
}
