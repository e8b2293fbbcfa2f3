/// <summary>
/// Level goal met only while the scout's inventory holds both InkOfEternity and Book. It is
/// rechecked on inventory puts and turn ends, and is reassigned each time, so it can turn false
/// again.
/// </summary>
public class Level17Target : ILevelTarget {
    public Level17Target() {
        description = LocalStrings.LEVELTARGET_17;
    }

    public override void Reset() {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action) {
        if (action == LevelTargetActions.PutFindToGriblerInventory || action == LevelTargetActions.EndTurn) {
            isReached = TrollsManager.Instance.scout.inventory.HasFind(FindKinds.InkOfEternity) && TrollsManager.Instance.scout.inventory.HasFind(FindKinds.Book);
        }
    }
}
