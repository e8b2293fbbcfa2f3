using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Creates, keeps, saves and loads the enemies and dens, and runs the enemies' turn. Needs an
/// EnemyWalkerBuilder (with its EnemyDictionary) and EnemyAssets on the same GameObject.
/// </summary>
public class EnemiesWalkersManager : IWalkerManager
{
	private EnemyWalkerBuilder builder;
	private EnemyAssets assets;

	private List<Enemy> enemies = new List<Enemy>();
	private List<Den> dens = new List<Den>();

	/// <summary>
	/// The walkers of the running enemies' turn, in order: every enemy, then every den. A den's new
	/// enemy waits for the next turn.
	/// </summary>
	private List<Action<Action>> turnQueue;
	private int turnStep;
	private bool isTurn;

	/// <summary>
	/// Runs again on every new or loaded game; the lists are kept, so the walkers already on the
	/// map can still be cleared.
	/// </summary>
	public void Initialize()
	{
		builder = GetComponent<EnemyWalkerBuilder>();
		builder.Initialize();
		assets = GetComponent<EnemyAssets>();
		assets.Initialize();

		turnQueue = new List<Action<Action>>();
		isTurn = false;
	}

	public void StartNewGame()
	{
		ClearEnemiesAndDens();
	}

	#region Create and destroy
	public void CreateEnemy(Sector sector, EnemyKinds kind)
	{
		Enemy enemy = builder.CreateEnemy(sector, kind);
		enemies.Add(enemy);
	}

	public void CreateDen(Sector sector, EnemyKinds kind)
	{
		Den den = builder.CreateDen(sector, kind);
		dens.Add(den);
	}

	/// <summary>
	/// Removes the enemy from the list and its sector; the GameObject goes at the end of the frame.
	/// </summary>
	public void DestroyEnemy(Enemy enemy)
	{
		enemies.Remove(enemy);
		ClearWalker(enemy.walker);
		Destroy(enemy.gameObject);
	}

	public void DestroyDen(Den den)
	{
		dens.Remove(den);
		ClearWalker(den.walker);
		Destroy(den.gameObject);
	}

	/// <summary>
	/// Only a walker still registered on its sector is cleared, so another walker's slot is kept.
	/// </summary>
	private void ClearWalker(IMapWalker walker)
	{
		if (walker.sector.walkPlace.IsWalkerAtSector(walker)) {
			walker.sector.walkPlace.ClearWalker(walker);
		}
	}

	public void ClearEnemiesAndDens()
	{
		List<Enemy> oldEnemies = new List<Enemy>(enemies);
		for (int i = 0; i < oldEnemies.Count; i++) {
			DestroyEnemy(oldEnemies[i]);
		}
		List<Den> oldDens = new List<Den>(dens);
		for (int i = 0; i < oldDens.Count; i++) {
			DestroyDen(oldDens[i]);
		}
		enemies.Clear();
		dens.Clear();
	}
	#endregion

	#region Turn
	/// <summary>
	/// Starts one frame later, so the end of the player's turn finishes first. Every enemy and den
	/// acts in turn; after the last one GameManager.FinishEnemyTurn gives the turn back.
	/// </summary>
	public void ProcessTurn()
	{
		turnQueue = new List<Action<Action>>();
		for (int i = 0; i < enemies.Count; i++) {
			Enemy enemy = enemies[i];
			turnQueue.Add(after => ProcessEnemyTurn(enemy, after));
		}
		for (int i = 0; i < dens.Count; i++) {
			Den den = dens[i];
			turnQueue.Add(after => ProcessDenTurn(den, after));
		}
		turnStep = -1;
		isTurn = true;
		StartCoroutine(StartTurnCor());
	}

	private IEnumerator StartTurnCor()
	{
		yield return null;
		ProcessNextWalker();
	}

	private void ProcessNextWalker()
	{
		turnStep++;
		if (turnStep >= turnQueue.Count) {
			FinishTurn();
			return;
		}
		int step = turnStep;
		turnQueue[step](() => OnWalkerFinished(step));
	}

	/// <summary>
	/// A walker reports once; a second or late report does not move the turn on again.
	/// </summary>
	private void OnWalkerFinished(int step)
	{
		if (!isTurn || step != turnStep) {
			return;
		}
		ProcessNextWalker();
	}

	/// <summary>
	/// An enemy destroyed earlier in this turn is skipped.
	/// </summary>
	private void ProcessEnemyTurn(Enemy enemy, Action after)
	{
		if (!enemies.Contains(enemy)) {
			after();
			return;
		}
		enemy.ProcessTurn(after);
	}

	private void ProcessDenTurn(Den den, Action after)
	{
		if (!dens.Contains(den)) {
			after();
			return;
		}
		den.ProcessTurn(after);
	}

	private void FinishTurn()
	{
		isTurn = false;
		turnQueue.Clear();
		GameManager.Instance.FinishEnemyTurn();
	}
	#endregion

	#region Queries
	/// <summary>
	/// Slaves do not count toward the difficulty's enemy limit.
	/// </summary>
	public bool IsAllowedEnemyGeneration()
	{
		int count = enemies.Count(e => !e.properties.isSlave);
		return count < DifficultManager.Instance.difLevel.enemyMaxCount;
	}

	public List<Enemy> GetEnemies()
	{
		return enemies;
	}

	public List<Den> GetDens()
	{
		return dens;
	}

	public int GetEnemiesCount()
	{
		return enemies.Count;
	}

	public int GetSlavesCount()
	{
		return enemies.Count(e => e.properties.isSlave);
	}

	public int GetDensCount()
	{
		return dens.Count;
	}

	public sEnemy GetSEnemy(EnemyKinds kind)
	{
		return builder.GetSEnemy(kind);
	}

	public sDen GetSDen(EnemyKinds kind)
	{
		return builder.GetSDen(kind);
	}

	public Sprite GetEnemyDenSprite(EnemyKinds kind)
	{
		return assets.GetSpriteDen(kind);
	}

	public Sounds GetEnemySoundStep(EnemyKinds kind)
	{
		return assets.GetSoundStep(kind);
	}

	public Sounds GetEnemySoundWin(EnemyKinds kind)
	{
		return assets.GetSoundWin(kind);
	}

	public Sounds GetEnemySoundDeath(EnemyKinds kind)
	{
		return assets.GetSoundDeath(kind);
	}
	#endregion

	#region Save and load
	public lEnemies GetSaveStructure()
	{
		lEnemies result = new lEnemies();
		result.Setup(enemies, dens);
		return result;
	}

	/// <summary>
	/// Replaces the walkers on the map with the saved ones. The map must be loaded first, since each
	/// record names its sector by x and y.
	/// </summary>
	public void Setup(lEnemies lEnemies)
	{
		ClearEnemiesAndDens();
		if (lEnemies == null) {
			return;
		}
		if (lEnemies.enemies != null) {
			for (int i = 0; i < lEnemies.enemies.Length; i++) {
				LoadEnemy(lEnemies.enemies[i]);
			}
		}
		if (lEnemies.dens != null) {
			for (int i = 0; i < lEnemies.dens.Length; i++) {
				LoadDen(lEnemies.dens[i]);
			}
		}
	}

	private void LoadEnemy(lEnemy lEnemy)
	{
		if (lEnemy == null || !lEnemy.isActive) {
			return;
		}
		Sector sector = MapManager.Instance.sectorsStructure.GetSector(lEnemy.x, lEnemy.y);
		if (sector == null) {
			return;
		}
		Enemy enemy = builder.CreateEnemy(sector, (EnemyKinds)lEnemy.kind);
		enemy.properties.Setup(lEnemy);
		enemies.Add(enemy);
		enemy.view.UpdateAfterLoad();
	}

	private void LoadDen(lDen lDen)
	{
		if (lDen == null || !lDen.isActive) {
			return;
		}
		Sector sector = MapManager.Instance.sectorsStructure.GetSector(lDen.x, lDen.y);
		if (sector == null) {
			return;
		}
		Den den = builder.CreateDen(sector, (EnemyKinds)lDen.kind);
		den.properties.Setup(lDen);
		dens.Add(den);
		den.UpdateView();
	}
	#endregion
}
