/// <summary>
/// The village inventory: its cell count sizes the saved village cells (lVillageInventory), and a
/// troll's saved bag holds three more, the finder's 12 places.
/// </summary>
public static class InventoryManager {
  public const int CELLS_COUNT = 9;
}
