using System.Collections.Generic;
using Xunit;

public class TrollBonusesTests {
  [Fact]
  public void FindBonusesAddToBaseAndClear() {
    var bonuses = new TrollModsAndBonuses();
    bonuses.SetupBaseBonuses(new Dictionary<MapEventTypes, int> { { MapEventTypes.Treasure, 3 } });
    bonuses.SetupFindBonus(new sFindMod(2, 10));
    bonuses.SetupFindBonus(new sFindMod(0, 5));
    Assert.Equal(18, bonuses.GetProbBonus(MapEventTypes.Treasure));
    Assert.Equal(2, bonuses.stepBonus);

    bonuses.ClearFindBonuses();
    Assert.Equal(3, bonuses.GetProbBonus(MapEventTypes.Treasure));
    Assert.Equal(0, bonuses.stepBonus);
  }
}
