using System.Linq;
using Xunit;

public class GeometryTests {
  /// <summary>Neighbourhood on the hex map is mutual: a wrong entry in either row table breaks it.</summary>
  [Fact]
  public void NeighboursAreMutualOnEvenAndOddRows() {
    for (int y = -3; y <= 3; y++) {
      for (int x = -3; x <= 3; x++) {
        SectorCoord c = new SectorCoord(x, y);
        SectorCoord[] around = SectorNeighbors.GetNeigborsCoords(c);
        Assert.Equal(6, around.Select(n => n.x * 100 + n.y).Distinct().Count());
        foreach (SectorCoord n in around) {
          Assert.Contains(SectorNeighbors.GetNeigborsCoords(n), back => back.x == x && back.y == y);
        }
      }
    }
  }
}
