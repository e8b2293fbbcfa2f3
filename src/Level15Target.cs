/// <summary>
/// Level 15 goal: take the magic book, which first appears on this level. After the dialog the
/// book lies on the map; should it be nowhere (not on the map, not held), it is put back, so the
/// goal can always be reached. A troll already holding the book at a turn's end also counts.
/// </summary>
public class Level15Target : ILevelTarget {
  /// <summary>
  /// Ring around the village where the book is put.
  /// </summary>
  private readonly int bookRadius = 4;

  public Level15Target() {
    description = LocalStrings.LEVELTARGET_15;
  }

  public override void Reset() {
    isReached = false;
  }

  public override void CheckTarget(LevelTargetActions action) {
    if (action == LevelTargetActions.TakeBook) {
      isReached = true;
    } else if (action == LevelTargetActions.EndTurn && LevelMapHelper.IsFindHeld(FindKinds.Book)) {
      isReached = true;
    }
    if (!isReached && LevelManager.Instance.curLevel.isDialogShowed) {
      LevelMapHelper.EnsureFind(FindKinds.Book, bookRadius);
    }
  }
}
