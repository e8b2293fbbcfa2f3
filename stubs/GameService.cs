// Stand-in for the platform's game service (the store's achievements service): it contacts
// nothing, records every achievement it is sent and reports each one received.
using System;
using System.Collections.Generic;

public class GameService {
  private readonly List<string> unlocked = new List<string>();

  /// <summary>The achievement codes sent, in order, one entry per upload.</summary>
  public IList<string> unlockedAchievements {
    get { return unlocked.AsReadOnly(); }
  }

  public void UnlockAchievement(string id, Action<bool> callback) {
    unlocked.Add(id);
    if (callback != null) {
      callback(true);
    }
  }
}
