/*
 * Workshop contents for the save file: its inventory cells and its craft table cells, each kept as
 * an integer array.
 */
using System.Xml.Serialization;




public class lWorkshopInventory
{
    [XmlArray("cellsInventory")]
    public int[] cellsInventory;
    [XmlArray("cellsCraftTable")]
    public int[] cellsCraftTable;
    public lWorkshopInventory() { }

    /// <summary>
    /// Both arrays are kept by reference, not copied.
    /// </summary>
    public void Setup(int[] cellsInventory, int[] cellsCraftTable) {
        this.cellsInventory = cellsInventory;
        this.cellsCraftTable = cellsCraftTable;
    }
}
