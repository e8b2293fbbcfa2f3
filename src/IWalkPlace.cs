using System;
using System.Collections.Generic;

/// <summary>
/// What stands on a sector and what lies on it: fog, web, poison, trap and torch. Subclasses decide
/// who may stand here (SectorWalkPlace holds one walker, VillageWalkPlace one troll per type).
/// </summary>
public abstract class IWalkPlace
{
    /// <summary>
    /// Rings of fog a torch clears around its sector; the crystal torch shines further.
    /// </summary>
    private const int torchRadius = 1;
    private const int torchCrystalRadius = 2;

    public Sector sector { get; protected set; }

    /// <summary>
    /// The single occupant; null when the sector is free and always null in the village.
    /// </summary>
    public IMapWalker walker { get; protected set; }

    public SectorStates state { get; protected set; }
    public int walkPrice { get; protected set; }
    public bool isWeb { get; protected set; }
    public bool isPoison { get; protected set; }
    public bool isTrap { get; protected set; }
    /// <summary>
    /// None, Torch or TorchCrystal.
    /// </summary>
    public FindKinds torch { get; protected set; }

    /// <summary>
    /// Stored by ClearFog, ClearWeb and ClearPoison; runs once the sector's view has played the
    /// change.
    /// </summary>
    private Action AfterAnimation;

    /// <summary>
    /// Set while the view still plays a change.
    /// </summary>
    private bool isWaitingForView;

    public IWalkPlace()
    {
    }

    public abstract void Initialize();
    public abstract void AddWalker(IMapWalker walker);
    public abstract void ClearWalker(IMapWalker walker);
    public abstract bool IsWalkerAtSector(IMapWalker walker);
    public abstract bool IsBusyForWalker(IMapWalker forWalker);
    public abstract bool HasOpponentForWalker(IMapWalker forWalker);

    public void Setup(lSector loadedSector)
    {
        state = (SectorStates)loadedSector.state;
        walkPrice = loadedSector.walkPrice;
        isWeb = loadedSector.isWeb;
        isPoison = loadedSector.isPoison;
        isTrap = loadedSector.isTrap;
        torch = (FindKinds)loadedSector.torch;
    }

    /// <summary>
    /// Occupied by anyone at all.
    /// </summary>
    public virtual bool IsBusyForWalker()
    {
        return walker != null;
    }

    public virtual bool IsFog()
    {
        return state == SectorStates.IsFog;
    }

    public void SetState(SectorStates state)
    {
        this.state = state;
    }

    public Enemy GetEnemy()
    {
        EnemyWalker enemyWalker = walker as EnemyWalker;
        return enemyWalker != null ? enemyWalker.enemy : null;
    }

    public ITroll GetTroll()
    {
        TrollWalker trollWalker = walker as TrollWalker;
        return trollWalker != null ? trollWalker.troll : null;
    }

    #region Fog, web, poison

    public void ClearFog(Action after = null)
    {
        bool wasFog = IsFog();
        state = SectorStates.IsKnown;
        WaitForView(wasFog, after);
    }

    public void Web()
    {
        isWeb = true;
    }

    public void ClearWeb(Action after = null)
    {
        bool wasWeb = isWeb;
        isWeb = false;
        WaitForView(wasWeb, after);
    }

    public void Poison()
    {
        isPoison = true;
    }

    public void ClearPoison(Action after = null)
    {
        bool wasPoison = isPoison;
        isPoison = false;
        WaitForView(wasPoison, after);
    }

    /// <summary>
    /// A change, or a call while the view still plays an earlier one, waits for a visible view;
    /// otherwise after runs at once.
    /// </summary>
    private void WaitForView(bool isChanged, Action after)
    {
        if ((isChanged || isWaitingForView) && sector.view.gameObject.activeInHierarchy)
        {
            isWaitingForView = true;
            AfterAnimation = after;
        }
        else if (after != null)
        {
            after();
        }
    }

    public void DoActionAfterAnimation()
    {
        Action after = AfterAnimation;
        AfterAnimation = null;
        isWaitingForView = false;
        if (after != null)
        {
            after();
        }
    }

    #endregion

    #region Trap and torch

    public void Trap()
    {
        isTrap = true;
    }

    public void CatchInTrap()
    {
        isTrap = false;
        LevelManager.Instance.ProcessAction(LevelTargetActions.Trap);
    }

    public void Torch()
    {
        torch = FindKinds.Torch;
        LightAround(torchRadius);
    }

    public void TorchCrystal()
    {
        torch = FindKinds.TorchCrystal;
        LightAround(torchCrystalRadius);
    }

    public void DelTorch()
    {
        torch = FindKinds.None;
    }

    private void LightAround(int radius)
    {
        ClearFog();
        List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours(sector, radius);
        for (int i = 0; i < sectors.Count; i++)
        {
            if (sectors[i].walkPlace.IsFog())
            {
                sectors[i].walkPlace.ClearFog();
                sectors[i].UpdateView();
            }
        }
    }

    #endregion
}
