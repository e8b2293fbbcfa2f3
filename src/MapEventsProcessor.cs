/*
 * Triggers a map event when a troll enters a sector holding one: two candidate events are drawn
 * and offered in a dialog, then the sector's event is cleared and the sector is redrawn.
 */
using UnityEngine;

public class MapEventsProcessor {


  private MapEventsDictionary mapEventsDictionary;

  private MapEventTypes defaultEvent = MapEventTypes.RushOfSteps;

  public MapEventsProcessor(MapEventsDictionary mapEventsDictionary) {
    this.mapEventsDictionary = mapEventsDictionary;
  }

  public void CheckMapEvent(Sector sector, ITroll troll) {
    if (sector.resource.IsMapEvent()) {
      MapEventsManager.Instance.OpenMapEventsDialog(GetRandomEvent(sector, troll), GetRandomEvent(sector, troll), troll, sector);
      sector.resource.ClearEvent();
      sector.UpdateView();
    }
  }

  /// <summary>
  /// Draws one event at random from those listed for the sector's surface and the current level; if
  /// none are listed, or the pick fails the dictionary's availability check, RushOfSteps is
  /// returned. The two draws in CheckMapEvent may give the same event.
  /// </summary>
  private MapEventTypes GetRandomEvent(Sector sector, ITroll troll) {
    var eventsArray = MapEventsManager.Instance.GetAvMapEvents(sector.surface.surfaceType, LevelManager.Instance.curLevel, sector, troll);
    if (eventsArray.Count > 0) {
      var eventValue = eventsArray[Random.Range(0, eventsArray.Count)];
      if (IsEventAv(eventValue, sector, troll)) {
        return eventValue;
      }
      return defaultEvent;
    }
    return defaultEvent;
  }

  private bool IsEventAv(MapEventTypes mapEvent, Sector sector, ITroll troll) {
    return mapEventsDictionary.IsAv(sector, troll, mapEvent);
  }

}
