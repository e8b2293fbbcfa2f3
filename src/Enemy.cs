/*
 * Builds an enemy from components on its GameObject plus helper objects, then runs its turn.
 * Initialize must come before Setup, because Setup passes the loaded data to the properties and
 * child creator that Initialize creates.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public EnemyProperties properties { get; protected set; }

	public EnemyWalker walker { get; protected set; }

	public EnemyAnimations animations { get; protected set; }

	public EnemyView view { get; protected set; }

	public EnemyChildsCreator childsCreator { get; private set; }

	public EnemyLocalAssets localAssets { get; private set; }

	public void Initialize()
	{
		localAssets = GetComponent<EnemyLocalAssets>();
		properties = new EnemyProperties();
		properties.Initialize(this);
		walker = GetComponent<EnemyWalker>();
		walker.Initialize(this);
		animations = GetComponent<EnemyAnimations>();
		animations.Initialize(this);
		view = GetComponent<EnemyView>();
		view.Initialize(this);
		childsCreator = new EnemyChildsCreator(this);
	}

	public void Setup(sEnemy loadedEnemy)
	{
		properties.Setup(loadedEnemy);
		childsCreator.Setup(loadedEnemy);
	}

	public void UpdateView()
	{
		view.UpdateView();
	}

	/// <summary>
	/// A dead enemy invokes the callback at once. A live one passes the callback to the walker, and
	/// the view refreshes after that call returns.
	/// </summary>
	public void ProcessTurn(Action NotifyAfterFinish)
	{
		if (!properties.IsDead())
		{
			properties.ProcessTurn();
			walker.ProcessTurn(NotifyAfterFinish);
			UpdateView();
		}
		else
		{
			NotifyAfterFinish();
		}
	}

	public void Kill()
	{
	}

	public void Win()
	{
		animations.PlayWin();
	}
}
