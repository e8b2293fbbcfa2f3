using System;

/// <summary>
/// One hex of the map: its surface, find, walk place, storm, quest and surface change. The values
/// are copied out of the loaded record at once, because SectorBaseDictionary hands out one shared
/// record per surface and SectorBuilder changes it before every new sector. The view is null until
/// SetView.
/// </summary>
public class Sector
{
	public SectorCoord position { get; private set; }
	public Surface surface { get; private set; }
	public SectorResource resource { get; private set; }
	public SectorResourceSpawn resourceSpawn { get; private set; }
	public SectorChangeSurfaceProcessor changeSurfaceProcessor { get; private set; }
	public SectorQuest quest { get; private set; }
	public SectorStorm storm { get; private set; }
	public IWalkPlace walkPlace { get; private set; }
	public SectorView view { get; private set; }

	private EnemySpawn enemySpawn;

	public Sector(lSector loadedSector)
	{
		position = new SectorCoord(loadedSector.x, loadedSector.y, loadedSector.radius);

		surface = new Surface(this);
		surface.Setup(loadedSector);

		resource = new SectorResource(this);
		resource.Setup(loadedSector);

		resourceSpawn = new SectorResourceSpawn(this);

		changeSurfaceProcessor = new SectorChangeSurfaceProcessor(this);
		changeSurfaceProcessor.Setup(loadedSector);

		quest = new SectorQuest(this);

		storm = new SectorStorm(this);
		storm.Setup(loadedSector);

		enemySpawn = new EnemySpawn(this);
		enemySpawn.Setup(loadedSector);

		// The village keeps a place per troll type; every other sector holds a single walker.
		if (surface.surfaceType == SurfaceTypes.Village)
		{
			walkPlace = new VillageWalkPlace(this);
		}
		else
		{
			walkPlace = new SectorWalkPlace(this);
		}
		walkPlace.Initialize();
		walkPlace.Setup(loadedSector);
	}

	public void SetView(SectorView view)
	{
		this.view = view;
		view.Setup(this);
	}

	public void UpdateView()
	{
		view.UpdateView();
	}

	/// <summary>
	/// Changes the surface; the finds this sector can grow then come from the current level's
	/// table for the new surface.
	/// </summary>
	public void Setup(SurfaceTypes newSurface)
	{
		surface.Setup(newSurface);
		resourceSpawn.UpdateAvResourcesFromCurLevel();
	}

	/// <summary>
	/// The find is taken at once; after runs when the find icon has played its collect animation,
	/// or at once when there is no icon to animate.
	/// </summary>
	public void CollectResource(Action after)
	{
		resource.Collect();
		view.find.Collect(after);
	}

	public void ProcessTurn()
	{
		resourceSpawn.ProcessTurn();
		enemySpawn.ProcessTurn();
		changeSurfaceProcessor.ProcessTurn(UpdateView);
	}

	public lSector GetSaveStructure()
	{
		lSector saved = new lSector();
		saved.Setup(this);
		return saved;
	}
}
