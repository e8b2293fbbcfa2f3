/*
 * Front for the troll and enemy walker managers, where most calls pass straight through.
 * Destroying an enemy or den also reports to level goals, and enemy kills also report to
 * achievements. Initialize sets up enemies before trolls.
 */
using UnityEngine;

public class WalkersManager : MonoBehaviour
{
	[SerializeField]
	private TrollWalkersManager trollsManager;

	[SerializeField]
	private EnemiesWalkersManager enemiesManager;

	public WalkersManager()
		: base()
	{
	}

	public void Initialize()
	{
		enemiesManager.Initialize();
		trollsManager.Initialize();
	}

	public TrollWalkerView CreateTrollWalkerView()
	{
		TrollWalkerView trollWalkerView = trollsManager.CreateWalkerView();
		return trollWalkerView;
	}

	public void CreateEnemy(Sector sector, EnemyKinds kind)
	{
		enemiesManager.CreateEnemy(sector, kind);
	}

	public void CreateDen(Sector sector, EnemyKinds kind)
	{
		enemiesManager.CreateDen(sector, kind);
	}

	/// <summary>
	/// Reports the kill to the level goals and the achievements after removal, so each destroy
	/// counts once.
	/// </summary>
	public void DestroyEnemy(Enemy enemy)
	{
		enemiesManager.DestroyEnemy(enemy);
		LevelManager.Instance.ProcessAction(LevelTargetActions.EnemyDestroed);
		AchivManager.Instance.ProcessAction(AchivActions.EnemyIsKilled);
		// Snow spiders also count toward their own achievement.
		if (enemy.properties.kind == EnemyKinds.SnowSpider)
			AchivManager.Instance.ProcessAction(AchivActions.SnowSpiderIsWinned);
	}

	public void DestroyDen(Den den)
	{
		// Den removal reports only to level goals, not to achievements.
		enemiesManager.DestroyDen(den);
		LevelManager.Instance.ProcessAction(LevelTargetActions.DenDestroed);
	}

	/// <summary>
	/// A turn advances enemies only and does not touch trolls.
	/// </summary>
	public void ProcessTurn()
	{
		enemiesManager.ProcessTurn();
	}

	public Sprite GetEnemyDenSprite(EnemyKinds kind)
	{
		Sprite enemyDenSprite = enemiesManager.GetEnemyDenSprite(kind);
		return enemyDenSprite;
	}

	public EnemiesWalkersManager GetEnemyManager()
	{
		return enemiesManager;
	}

	public void StartNewGame()
	{
		enemiesManager.StartNewGame();
	}

	public void CloseAnimations()
	{
		trollsManager.CloseAnimations();
	}

	public bool IsAllowedEnemyGeneration()
	{
		return enemiesManager.IsAllowedEnemyGeneration();
	}
}
