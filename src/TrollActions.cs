/*
 * Records which actions a troll can perform in two lists, base actions and instrument actions,
 * each cleared and filled separately; an action counts as available if either list holds it.
 * Initialize must run first to create the lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrollActions : MonoBehaviour {
	
	private ITroll troll;
	private List<ActionTypes> baseActions;
	private List<ActionTypes> instrumentActions;

	public void Initialize(ITroll troll)
	{
		this.troll = troll;
		baseActions = new List<ActionTypes>();
		instrumentActions = new List<ActionTypes>();
	}

	public void ClearBaseActions()
	{
		baseActions.Clear();
	}

	public void AddBaseAction(ActionTypes action)
	{
		// Duplicates are not filtered out.
		baseActions.Add(action);
	}

	public void ClearInstrumentActions()
	{
		instrumentActions.Clear();
	}

	public void AddInstrumentAction(ActionTypes action)
	{
		instrumentActions.Add(action);
	}

	public bool IsAvailableAction(ActionTypes action)
	{
		return IsAvBaseAction(action) || IsAvInstrumentActions(action);
	}
	
	public bool IsAvBaseAction(ActionTypes action)
	{
		return baseActions.Contains(action);
	}
	
	public bool IsAvInstrumentActions(ActionTypes action)
	{
		return instrumentActions.Contains(action);
	}
}
