/*
 * Holds a sector's ActionView set and sets them up for a sector. It shows them for a troll, either
 * all of them or only those of one action type, and hides them. CloseActions hides every view,
 * then resets them and runs the callback after animTimer seconds. If the object is inactive, the
 * callback runs at once, since a coroutine cannot start on an inactive object.
 */
using System;
using System.Collections;
using UnityEngine;

public class SectorActionsPrefab : MonoBehaviour
{
	[SerializeField]
	private ActionView[] actions;

	[SerializeField]
	private float animTimer;

	private bool isClosing;

	private Action AfterHide;

	private Sector sector;

	public void Initialize()
	{
		for (int i = 0; i < actions.Length; i++)
		{
			actions[i].Initialize();
		}
	}

	public void Setup(Sector sector)
	{
		this.sector = sector;
		for (int i = 0; i < actions.Length; i++)
		{
			actions[i].Setup(sector);
		}
	}

	public void ShowActions(ITroll troll)
	{
		isClosing = false;
		for (int i = 0; i < actions.Length; i++)
		{
			actions[i].ShowActionForTroll(troll);
		}
	}

	public void ShowActions(ITroll troll, ActionTypes actionType)
	{
		isClosing = false;
		for (int i = 0; i < actions.Length; i++)
		{
			if (actions[i].action.actionType == actionType)
			{
				actions[i].ShowActionForTroll(troll);
			}
			else
			{
				actions[i].Hide();
			}
		}
	}

	public void CloseActions(Action AfterHide)
	{
		// A ShowActions call during the wait clears isClosing, so the coroutine then skips the
		// reset and the callback.
		isClosing = true;
		this.AfterHide = AfterHide;
		for (int i = 0; i < actions.Length; i++)
		{
			if (actions[i] != null)
			{
				actions[i].Hide();
			}
		}
		CheckAfterHide();
	}

	private void CheckAfterHide()
	{
		if (AfterHide != null)
		{
			if (base.gameObject.activeSelf && base.gameObject.activeInHierarchy)
			{
				StartCoroutine(CloseCor());
			}
			else
			{
				AfterHide();
			}
		}
	}

	private IEnumerator CloseCor()
	{
		yield return new WaitForSeconds(animTimer);
		if (AfterHide != null && isClosing)
		{
			for (int i = 0; i < actions.Length; i++)
			{
				if (actions[i] != null)
				{
					actions[i].Reset();
				}
			}
			AfterHide();
		}
	}
}
