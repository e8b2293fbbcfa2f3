/*
 * Unity component holding the board cell sprites and choosing one from a cell's type and state.
 * GetSprite dispatches by type: Farm, Market and Upgrade replace only the BLOCKED sprite and
 * otherwise use the shared default table, Tree has its own complete table, and Troll handles only
 * BUSY and AVAILABLE.
 */
using UnityEngine;

public class CellsAssets : MonoBehaviour
{
    public Sprite cellActive;
    public Sprite cellEmpty;
    public Sprite cellAvailable;
    public Sprite cellBlocked;
    public Sprite marketBlocked;
    public Sprite upgradeBlocked;
    public Sprite trollCanEat;
    public Sprite farmBlocked;
    public Sprite treeFree;
    public Sprite treeBlocked;
    public Sprite treeAv;
    public Sprite cellNotWork;
    
    public Sprite cellMenuOpened;

    /// <summary>
    /// Empty; CellsManager.Initialize calls it during startup.
    /// </summary>
    public void Initialize()
    {

    }

    public Sprite GetSprite(CellTypes type, CellStates state)
    {
        switch (type)
        {
            case CellTypes.Troll:
                return GetTrollSprite(state);
            case CellTypes.Upgrade:
                return GetUpgradeSprite(state);
            case CellTypes.Farm:
                return GetFarmSprite(state);
            case CellTypes.Tree:
                return GetTreeSprite(state);
            case CellTypes.Market:
                return GetMarketSprite(state);
        }
        // Any type without a case above uses the default table directly.
        return GetDefaultSprite(state);
    }



    private Sprite GetFarmSprite(CellStates state)
    {
        switch (state)
        {
            case CellStates.BLOCKED:
                // For example a BLOCKED farm shows farmBlocked, while a BUSY farm falls through to
                // cellActive.
                return farmBlocked;

        }
        return GetDefaultSprite(state);
    }

    private Sprite GetMarketSprite(CellStates state)
    {
        switch (state)
        {
            case CellStates.BLOCKED:
                return marketBlocked;
        }
        return GetDefaultSprite(state);
    }

    private Sprite GetTreeSprite(CellStates state)
    {
        switch (state)
        {
            case CellStates.BLOCKED:
                return treeBlocked;
            case CellStates.AVAILABLE:
                return treeAv;
            default:
                // Any state other than BLOCKED or AVAILABLE, including BUSY, shows treeFree; the
                // default table is never consulted for trees.
                return treeFree;
        }
    }

    private Sprite GetUpgradeSprite(CellStates state)
    {
        switch (state)
        {
            case CellStates.BLOCKED:
                return upgradeBlocked;
        }
        return GetDefaultSprite(state);
    }

    private Sprite GetTrollSprite(CellStates state)
    {
        switch (state)
        {
            case CellStates.BUSY:
                return trollCanEat;
            case CellStates.AVAILABLE:
                return trollCanEat;
        }
        // Every other troll state yields null rather than a default sprite; for example FREE on a
        // Troll cell returns null, not cellEmpty.
        return null;
    }



    private Sprite GetDefaultSprite(CellStates state)
    {
        switch (state)
        {
            case CellStates.FREE:
                return cellEmpty;
            case CellStates.BUSY:
                return cellActive;
            case CellStates.BLOCKED:
                return cellBlocked;
            // NEW_FIND and AVAILABLE share the cellAvailable sprite.
            case CellStates.NEW_FIND:
                return cellAvailable;
            case CellStates.AVAILABLE:
                return cellAvailable;
            case CellStates.NOT_WORK:
                return cellNotWork;
            case CellStates.MENU_OPENED:
                return cellMenuOpened;
        }
        // States missing from the switch fall back to the empty-cell sprite.
        return cellEmpty;
    }
}
