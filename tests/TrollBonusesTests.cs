using Xunit;

public class TrollBonusesTests {
  /// <summary>A find's step bonus (the boots') counts while the troll carries it.</summary>
  [Fact]
  public void BootsInTheBagAddAStep() {
    Play.NewGameAt(0);
    ITroll finder = TrollsManager.Instance.finder;
    int steps = finder.parameters.powerBase;
    finder.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.Boots));
    Assert.Equal(steps + 1, finder.parameters.powerBase);
    Play.NoErrors();
  }
}
