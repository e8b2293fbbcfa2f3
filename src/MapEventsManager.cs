using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Map events: puts the '?' marks on the map day by day, and when a troll steps on one, opens the
/// two-card dialog whose chosen card's event then happens (MapEventView).
/// </summary>
public class MapEventsManager : IManager {
  public static MapEventsManager Instance { get; private set; }

  [SerializeField]
  private MapEventView mapEventView;

  public MapEventsDictionary mapEventsDictionary { get; private set; }

  private MapEventsProcessor processor;

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);

    mapEventsDictionary = new MapEventsDictionary();
    processor = new MapEventsProcessor(mapEventsDictionary);
    mapEventView.gameObject.SetActive(false);

    isloaded = true;
  }

  /// <summary>
  /// Once a day, with MARK_PROB percent, a '?' appears on a random empty, free sector whose surface
  /// has some event the level allows, while fewer than MAX_MARKS lie on the map.
  /// </summary>
  public void ProcessTurn() {
    Level level = LevelManager.Instance.curLevel;
    if (level == null || !level.IsAvEvents()) {
      return;
    }

    List<Sector> candidates = new List<Sector>();
    int marks = 0;
    foreach (Sector s in MapManager.Instance.sectorsStructure.GetAllSectors()) {
      if (s.resource.IsMapEvent()) {
        marks++;
      } else if (s.resource.IsEmtpy() && s.walkPlace.walker == null && !s.storm.isStorm
        && IsAnyEvent(s.surface.surfaceType, level)) {
        candidates.Add(s);
      }
    }

    if (marks >= MapEventsDictionary.MAX_MARKS || candidates.Count == 0) {
      return;
    }

    if (Random.Range(0, 100) < MapEventsDictionary.MARK_PROB) {
      Sector sector = candidates[Random.Range(0, candidates.Count)];
      sector.resource.SetFindKind(FindKinds.Question);
      sector.UpdateView();
    }
  }

  private bool IsAnyEvent(SurfaceTypes surface, Level level) {
    if (surface == SurfaceTypes.Village) {
      return false;
    }
    foreach (MapEvent mapEvent in mapEventsDictionary.GetMapEvents()) {
      if (mapEvent.IsAv(surface) && level.IsAvEvent(mapEvent.eventType)) {
        return true;
      }
    }
    return false;
  }

  public void CheckMapEvent(Sector sector, ITroll troll) {
    processor.CheckMapEvent(sector, troll);
  }

  /// <summary>
  /// The events possible here now, each listed BASE_WEIGHT times plus the troll's bonus for it, so
  /// that a uniform pick from the list follows those weights.
  /// </summary>
  public List<MapEventTypes> GetAvMapEvents(SurfaceTypes surface, Level level, Sector sector, ITroll troll) {
    List<MapEventTypes> result = new List<MapEventTypes>();
    if (level == null) {
      return result;
    }

    foreach (MapEvent mapEvent in mapEventsDictionary.GetMapEvents()) {
      if (mapEvent.IsAv(surface) && level.IsAvEvent(mapEvent.eventType) && mapEvent.IsAv(sector, troll)) {
        int weight = MapEventsDictionary.BASE_WEIGHT;
        if (troll != null) {
          weight += troll.modsAndBonuses.GetProbBonus(mapEvent.eventType);
        }
        for (int i = 0; i < weight; i++) {
          result.Add(mapEvent.eventType);
        }
      }
    }
    return result;
  }

  /// <summary>
  /// The troll's actions are hidden while the dialog is open; the event's script shows them again.
  /// </summary>
  public void OpenMapEventsDialog(MapEventTypes e1, MapEventTypes e2, ITroll troll, Sector sector) {
    ScreenManager.Instance.mapScreen.CloseActions();

    mapEventView.isCardChoised = false;
    mapEventView.isCardShowed = false;
    mapEventView.Initialize(e1, e2, troll, sector);
    mapEventView.Show();
  }

  public void CloseDialog(MapEventView view) {
    view.isCardChoised = false;
    view.isCardShowed = false;
    ScreenManager.Instance.mapScreen.UpdateTrollPanel();
  }
}
