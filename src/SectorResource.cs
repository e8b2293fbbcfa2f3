/*
 * Holds the find kind lying on one sector. It is loaded from saved sector data and reset by
 * Collect or ClearEvent. None means empty, and only Question counts as a map event.
 */
using UnityEngine;

public class SectorResource
{
    private Sector sector;

    public SectorResource(Sector sector)
    {
        this.sector = sector;
    }    
    public FindKinds findKind { get; private set; }
    public void Setup(lSector loadedSector)
    {
        findKind = (FindKinds)loadedSector.findKind;
    }
    public void SetFindKind(FindKinds findKind)
    {
        this.findKind = findKind;
    }
    public bool IsMapEvent()
    {
        return findKind == FindKinds.Question;
    }
    public void ClearEvent()
    {
        findKind = FindKinds.None;
    }

    public void Collect()
    {
        SetFindKind(FindKinds.None);
    }

    public bool IsEmtpy()
    {
        return findKind == FindKinds.None;
    }
}
