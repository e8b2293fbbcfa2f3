/*
 * Village inventory saved as one integer per cell, sized to InventoryManager.CELLS_COUNT.
 */
using System.Xml.Serialization;




public class lVillageInventory
{
    [XmlArray("inventory")]
    public int[] inventory = new int[InventoryManager.CELLS_COUNT];
   



    public lVillageInventory() { }

    /// <summary>
    /// finds must not be longer than CELLS_COUNT or indexing throws; a shorter array leaves the
    /// remaining cells at 0.
    /// </summary>
    public void Setup(FindKinds[] finds)
    {
        for (int i = 0; i < finds.Length; i++)
        {
            inventory[i] = (int)finds[i];
        }
    }
}
