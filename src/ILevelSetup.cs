using System.Collections.Generic;

/// <summary>
/// Base of every level's setup: the flags Level reads, the finds table, the map events and the
/// weather wishes, and the steps that put a new level on the map. Subclasses set the flags in
/// their constructors and override the steps they need.
/// </summary>
public abstract class ILevelSetup
{
    /// <summary>
    /// Chance in percent that a sector gets a find when the map is first filled (GenerateFinds).
    /// </summary>
    public int resourcesProb = 10;
    /// <summary>
    /// Rows of {FindKinds id, weight} per surface, handed to the sectors by SetupMapFinds.
    /// </summary>
    public Dictionary<SurfaceTypes, int[,]> resources;
    public List<MapEventTypes> avMapEvents;
    /// <summary>
    /// Finds the weather wizard may wish for; empty means no wish.
    /// </summary>
    public List<FindKinds> weatherWishes;

    public bool isNeedToAutoOpenDialog = true;
    public bool isNeedToShowTaskAfterDialog = true;
    public bool isAvButtonRecipes = true;
    public bool isAvButtonClock = true;
    public bool isQuestMission = false;
    public bool isPayed = false;
    public bool isAvCounter = false;
    public bool isAvWeather = false;
    public bool isAlltimeGoodWeather = false;
    public bool isStormEnemies = false;
    public int enemyAttackBonus = 0;
    public int enemyHealthBonus = 0;

    public ILevelSetup()
    {
    }

    /// <summary>
    /// Puts a new level on the map, in the order of the setups' own sections: finds, events,
    /// enemies, village; then quest and weather. The wishes come before the weather, which picks its
    /// first wish from them. A loaded level does not come here: Level.Setup(lSavedLevel) redoes only
    /// finds, events, quest and wishes, and the rest is restored from the save.
    /// </summary>
    public void Setup()
    {
        SetupMapFinds();
        SetupMapEvents();
        SetupEnemies();
        SetupMarket();
        SetupVillageBuildings();
        SetupQuest();
        SetupWeatherWishes();
        SetupWeather();
    }

    /// <summary>
    /// Repairs a level whose dialog step went wrong; reached from the hidden button of the
    /// difficulty dialog. Nothing to repair by default.
    /// </summary>
    public virtual void Fix()
    {
    }

    public virtual void CheckAfterLoad()
    {
    }

    public virtual void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();
        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    /// <summary>
    /// No map events unless a level lists them.
    /// </summary>
    public virtual void SetupMapEvents()
    {
        avMapEvents = new List<MapEventTypes>();
    }

    public virtual void SetupQuest()
    {
    }

    public virtual void SetupWeatherWishes()
    {
        weatherWishes = new List<FindKinds>();
    }

    /// <summary>
    /// Only on weather levels: permanent good weather starts sunny with no wish, any other starts
    /// cloudy with a wish from the level's list, and the wizard who asks for it is put on the map
    /// if he is not there (as MessageScriptL27MakeWish does).
    /// </summary>
    public virtual void SetupWeather()
    {
        if (!isAvWeather)
        {
            return;
        }
        if (isAlltimeGoodWeather)
        {
            WeatherManager.Instance.weather.Setup(WeatherTypes.Sun);
            WeatherManager.Instance.wishes.Setup(FindKinds.None);
        }
        else
        {
            WeatherManager.Instance.weather.Setup(WeatherTypes.Clouds);
            WeatherManager.Instance.wishes.Setup(GetWeatherWish());
            if (WeatherManager.Instance.wishes.IsWish())
            {
                WeatherManager.Instance.wishes.InitWizard();
            }
        }
        WeatherManager.Instance.wishes.UpdateView();
    }

    /// <summary>
    /// Runs a second after the level dialog closes. Levels that place enemies here call this last,
    /// so the selected troll's actions see the new map.
    /// </summary>
    public virtual void SetupEnemiesAfterDialog()
    {
        RefreshTrollActions();
    }

    /// <summary>
    /// The market offers new goods for the new level.
    /// </summary>
    public virtual void SetupMarketAvailableFinds()
    {
        WorldManager.Instance.village.GetBuilding(BuildingTypes.MARKET).marketRoom.ResetGoods();
    }

    /// <summary>
    /// Fills an empty map with finds from the level's table with the chance resourcesProb.
    /// </summary>
    public virtual void GenerateFinds()
    {
        MapManager.Instance.sectorsStructure.GenerateStartResources(resourcesProb);
    }

    protected virtual void SetupEnemies()
    {
    }

    protected virtual void SetupMarket()
    {
        SetupMarketAvailableFinds();
    }

    protected virtual void SetupVillageBuildings()
    {
    }

    /// <summary>
    /// A random wish from the level's list, or None when the list is empty.
    /// </summary>
    public FindKinds GetWeatherWish()
    {
        if (weatherWishes.Count == 0)
        {
            return FindKinds.None;
        }
        return weatherWishes[UnityEngine.Random.Range(0, weatherWishes.Count)];
    }

    public bool IsAvEvent(MapEventTypes e)
    {
        return avMapEvents.Contains(e);
    }

    public bool IsAvEvents()
    {
        return avMapEvents.Count > 0;
    }

    /// <summary>
    /// A surface missing from the table gets a 1 by 0 array, that is no finds.
    /// </summary>
    public int[,] GetResourcesProbs(SurfaceTypes surface)
    {
        if (resources.ContainsKey(surface))
        {
            return resources[surface];
        }
        return new int[1, 0];
    }

    /// <summary>
    /// radius is the ring around the village (1 to 6) where the enemy is placed.
    /// </summary>
    protected void SetupEnemy(EnemyKinds kind, int radius, FindKinds find = FindKinds.None)
    {
        LevelEnemyGenerator.SetupEnemy(kind, radius, find);
    }

    /// <summary>
    /// Shows the selected troll's actions again after walkers were placed, in the player's turn.
    /// </summary>
    protected void RefreshTrollActions()
    {
        if (GameManager.Instance.IsPlayerTurn() && ScreenManager.Instance.mapScreen.GetCurTroll() != null)
        {
            ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
        }
    }

    protected void SetupDen(EnemyKinds kind, int radius, bool isOnlyOneOnMap)
    {
        LevelEnemyGenerator.SetupDen(kind, radius, isOnlyOneOnMap);
    }

    protected void SetupDen(EnemyKinds kind, int radius, bool isOnlyOneOnMap, FindKinds find)
    {
        LevelEnemyGenerator.SetupDen(kind, radius, isOnlyOneOnMap, find);
    }
}
