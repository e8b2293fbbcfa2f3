using System.Collections.Generic;

/// <summary>
/// The evil wizard's wish on weather levels: the find he asks for to make the weather better
/// (ActionTalk hands it over). After every change of weather the level names the next wish.
/// </summary>
public class WishWeatherProcessor
{
	// Ring around the village where the wizard is put when he is not on the map.
	private const int WIZARD_RADIUS = 2;

	public FindKinds wish { get; private set; }

	public WishWeatherProcessor()
	{
		wish = FindKinds.None;
	}

	public void Setup(FindKinds wish)
	{
		this.wish = wish;
	}

	public bool IsWish()
	{
		return wish != FindKinds.None;
	}

	/// <summary>
	/// The next wish comes from the level's list.
	/// </summary>
	public void OnWishFinished()
	{
		Setup(LevelManager.Instance.curLevel.GetWeatherWish());
		UpdateView();
	}

	/// <summary>
	/// Refreshes the wizards on the map, whose info shows the wish (EnemyViewWish).
	/// </summary>
	public void UpdateView()
	{
		List<Enemy> wizards = GetWizards();
		for (int i = 0; i < wizards.Count; i++)
		{
			wizards[i].UpdateView();
		}
	}

	/// <summary>
	/// Puts the wizard on the map, on a free sector around the village, unless one is already there.
	/// </summary>
	public void InitWizard()
	{
		if (GetWizards().Count == 0)
		{
			LevelEnemyGenerator.SetupEnemy(EnemyKinds.WizardEvil, WIZARD_RADIUS, FindKinds.None);
		}
	}

	private List<Enemy> GetWizards()
	{
		List<Enemy> wizards = new List<Enemy>();
		foreach (Enemy enemy in MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies())
		{
			if (enemy.properties.kind == EnemyKinds.WizardEvil)
			{
				wizards.Add(enemy);
			}
		}
		return wizards;
	}
}
