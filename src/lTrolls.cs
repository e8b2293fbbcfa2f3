/*
 * Save records for the troll party. lTroll holds one troll's stats, temporary bonuses with their
 * remaining turns, status flags, map position and inventory. lTrolls groups four such records
 * under the element names finder, warrior, scout and princess. Enum values such as trollType are
 * stored as integers.
 */
using System.Xml;
using System.Xml.Serialization;





public class lTroll {
    public int level;
    public int health;
    public string trollName;
    public int trollType;
    public int defendBonus;
    public int defendBonusTurns;
    public int attackBonus;
    public int attackBonusTurns;
    public int power;
    public bool isWeb;
    public bool isPoison;
    public int x;
    public int y;
    public int attackPotion;
    public int defendPotion;

    public bool isAttention;

    public bool isFrozen;

    /// <summary>
    /// Three more slots than the village inventory, all starting empty (None).
    /// </summary>
    public int[] inventory = new int[InventoryManager.CELLS_COUNT + 3];

    /// <summary>
    /// A default troll has every inventory slot set to FindKinds.None and both coordinates set to
    /// Settings.radius.
    /// </summary>
    public lTroll() {
        for (int i = 0; i < inventory.Length; i++) {
            inventory[i] = (int)FindKinds.None;
        }
        x = Settings.radius;
        y = Settings.radius;
    }
    /// <summary>
    /// Overwrites every field. trollType is cast to int, and the inventory array is taken by
    /// reference, replacing the default one, so its length follows the caller.
    /// </summary>
    public void Setup(int level, int health, string trollName, TrollTypes trollType, int defendBonus, int defendBonusTurns, int attackBonus , int attackBonusTurns, int power, bool isWeb, int x, int y, int[] inventory, int attackPotion, int defendPotion, bool isAttention, bool isPoison, bool isFrozen) {
        this.level = level;
        this.health = health;
        this.trollName = trollName;
        this.trollType = (int)trollType;
        this.defendBonus = defendBonus;
        this.defendBonusTurns = defendBonusTurns;
        this.attackBonus = attackBonus;
        this.attackBonusTurns = attackBonusTurns;
        this.power = power;
        this.isWeb = isWeb;
        this.x = x;
        this.y = y;
        this.inventory = inventory;
        this.attackPotion = attackPotion;
        this.defendPotion = defendPotion;
        this.isAttention = isAttention;
        this.isPoison = isPoison;
        this.isFrozen =isFrozen;
    }
}



public class lTrolls {
    [XmlElement("finder")]
    public lTroll finder;
    [XmlElement("warrior")]
    public lTroll warrior;
    [XmlElement("scout")]
    public lTroll scout;
    [XmlElement("princess")]
    public lTroll princess;
    public lTrolls()
    {
    }

    /// <summary>
    /// Setup does not check for null; XmlSerializer omits the element of any troll left null.
    /// </summary>
    public void Setup(lTroll finder, lTroll warrior, lTroll scout, lTroll princess) {
        this.finder = finder;
        this.warrior = warrior;
        this.scout = scout;
        this.princess = princess;
    }
}
