/*
 * Counts down a pending terrain change of one sector and hands the final switch to its terramorph
 * view. StartChange or Setup arms the count. ProcessTurn decrements it and refreshes that view
 * each turn. CancellChange disarms it and redraws the whole sector view.
 */
using System;
using UnityEngine;

public class SectorChangeSurfaceProcessor
{
    private Sector sector;

    int stepsTillChangeMaxWinter = 5;
    int stepsTillChangeMaxSummer = 3;
    public int stepsTillChange { get; private set; }
    public bool isChanging { get; private set; }

    public SurfaceTypes newSurface { get; private set; }

    public SectorChangeSurfaceProcessor(Sector sector)
    {
        this.sector = sector;
    }

    public void ProcessTurn(Action AfterTurn)
    {
        // On the last step AfterTurn goes to ChangeSector, and on the other steps it is called
        // directly. An idle processor does not call it.
        if (isChanging)
        {
            stepsTillChange--;
            sector.view.terrmorphView.UpdateView();
            if (stepsTillChange <= 0)
            {
                FinishChange(AfterTurn);
            }
            else AfterTurn();
        }
    }
    public void StartChange(SurfaceTypes newSurface)
    {
        this.newSurface = newSurface;
        if (newSurface == SurfaceTypes.SnowAfterCataclysm)
        {
            // Example: StartChange(Forest) sets 3, so the third ProcessTurn reaches 0 and finishes
            // the change.
            stepsTillChange = stepsTillChangeMaxWinter;
        }
        else stepsTillChange = stepsTillChangeMaxSummer;
        isChanging = true;
    }

    public void FinishChange(Action AfterTurn)
    {
        isChanging = false;
        sector.view.terrmorphView.ChangeSector(AfterTurn);
        
    }
    public void CancellChange()
    {
        isChanging = false;
        stepsTillChange = 0;
        sector.view.UpdateView();
    }

    public void Setup(lSector loadedSector)
    {
        newSurface = (SurfaceTypes)loadedSector.newSectorType;
        if (newSurface == SurfaceTypes.None)
            newSurface = SurfaceTypes.Forest;
        isChanging = loadedSector.isTerramorph;
        stepsTillChange = loadedSector.stepsTillTerramorph;
    }
}
