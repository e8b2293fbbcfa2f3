/*
 * Lists cell kinds, each with an explicit value from Inventory at 0 to PrincessWish at 10.
 */
using UnityEngine;

public enum CellTypes
{
    Inventory = 0,
    Market = 1,
    MarketPlayer = 2,
    Upgrade = 3,
    Produce = 4,
    TrollInventory = 5,
    Troll = 6,
    Recipe = 7,
    Farm = 8,
    Tree = 9,
    PrincessWish = 10,
}
