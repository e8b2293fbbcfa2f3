/*
 * Singleton that owns the village and the WorldTime component on the same GameObject. Initialize
 * prepares the village and sets the day counters to 1. Setup restores buildings, market offer,
 * workshop inventory, gardens and finally the day counters from a saved state. NextDay advances
 * the calendar, then runs the village, map events, map and interface updates in that order.
 */
using UnityEngine;

      public class WorldManager : IManager {
    public Village village;

    public static WorldManager Instance
    {
        get;
        private set;
    }

    public WorldTime worldTime
    {
        get;
        private set;
    }

    public override void Initialize()
    {
        isloaded = false;
        Instance = this;
        DontDestroyOnLoad(transform.gameObject);

        village.Initialize();
        worldTime = GetComponent<WorldTime>();
        worldTime.Initialize();

        isloaded = true;
    }

    public void Setup(lGameState data)
    {
        village.SetupBuildings(data.buildings);
        village.SetupMarketOffer(data.marketOffer);
        village.SetupWorkshopInventory(data.workshopInventory);
        village.SetupGardens(data.gardens);

        worldTime.Setup(data);
    }

    public void ResetTime()
    {
        worldTime.Initialize();
    }

    public void StartNewGame()
    {

    }

    public bool IsPlayerTurn()
    {
        // It is the player's turn whenever the interface clock is not moving.
        return !ScreenManager.Instance.interfaceBlock.GetClock().isMove;
    }

    public void NextDay()
    {
        // The calendar moves first, so a week wrap's resurrection happens before the village and
        // map process the turn.
        worldTime.NextDay();

        ProcessTurn();
    }

    private void ProcessTurn()
    {
        village.ProcessTurn();
        MapEventsManager.Instance.ProcessTurn();
        MapManager.Instance.ProcessTurn();
        ScreenManager.Instance.interfaceBlock.UpdateView();
    }
}
