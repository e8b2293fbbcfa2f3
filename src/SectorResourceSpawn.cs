/*
 * Decides each turn whether its sector gains or swaps a find, drawing the kind from a per-sector
 * weight table. SetAvailableResources or the current level fills that table, and an empty table
 * disables the sector as a generator. An empty sector rolls against findProb times the difficulty
 * factor. An occupied sector may swap its find at the Settings chance when no walker stands there
 * and the kind is not a quest find, Boots, Crossbow or Armor.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class SectorResourceSpawn
{
	private Sector sector;
    private float findProb = 5;

    public SectorResourceSpawn(Sector sector)
    {
        availableResources = new Dictionary<FindKinds, float>();
        this.sector = sector;
    }
    public IDictionary<FindKinds, float> availableResources { get; private set; }

    public void ClearAvResources()
    {
        availableResources.Clear();
    }

    public void SetAvailableResources(int[,] resources)
    {
        availableResources.Clear();
        // The array is read as [kind, weight] rows: an int[n, 2] has Length 2n, which gives n
        // rows. A kind listed twice makes Dictionary.Add throw.
        for(int i = 0; i < resources.Length/2; i++)
        {
            availableResources.Add((FindKinds)resources[i,0], resources[i,1]);
        }
    }
    public void UpdateAvResourcesFromCurLevel()
    {
        availableResources.Clear();
        SetAvailableResources(LevelManager.Instance.curLevel.GetResourcesProbs(sector.surface.surfaceType));
    }


    public void SetSector(Sector sector)
    {
        this.sector = sector;
    }

    public void SetFindProb(float findProb)
    {
        this.findProb = findProb;
    }

    public void ProcessTurn()
    {
        if (IsFindGenerator())
        {
            if (sector.resource.IsEmtpy())
                TryToGenerateFind();
            else if(IsRandomChangeResource() && sector.walkPlace.walker == null && IsAvChangeOfFind(sector.resource.findKind))
                    sector.resource.SetFindKind(CreateFind());
        }
    }

    private bool IsAvChangeOfFind(FindKinds kind)
    {

        sFind find = FindsManager.Instance.dictionary.GetSFind(kind);
        return !find.isQuest && kind != FindKinds.Boots && kind != FindKinds.Crossbow && kind != FindKinds.Armor;

    }

    private bool IsRandomChangeResource()
    {
        return (UnityEngine.Random.Range(0, 100) <= Settings.probOfChangeSectorRes);
    }
    private bool IsFindGenerator()
    {
        return availableResources.Count > 0;
    }
    public void GenerateFind()
    {
        sector.resource.SetFindKind(CreateFind());
    }
    private void TryToGenerateFind()
    {
        float rand = UnityEngine.Random.Range(0, 100);
        // The float roll runs from 0 to 100, so the default findProb of 5 with a factor of 1 gives
        // about a 5% chance per turn.
        if (rand <= findProb*DifficultManager.Instance.difLevel.kResourceProb)
        {
            sector.resource.SetFindKind(CreateFind());
        } 
    }
    private float GetFindProb(FindKinds find, float baseProb)
    {
        // Kinds absent from the whole map get twice their weight, which favours finds not yet
        // present.
        return IsOnMap(find) ? baseProb : baseProb * 2;
    }

    private FindKinds CreateFind()
    {
        float maxRand = 0;
        FindKinds findKind = FindKinds.None;
        foreach (KeyValuePair<FindKinds, float> res in availableResources)
        {
            // Each kind rolls between 0.1 and its weight, and the highest roll wins; an empty
            // table returns None. Example: with weights A 10 and B 5, where A is on the map and B
            // is not, both kinds roll in a 0.1-to-10 range.
            float rand = UnityEngine.Random.Range(0.1f, GetFindProb(res.Key, res.Value));
            if (rand > maxRand)
            {
                maxRand = rand;
                findKind = res.Key;
            }
        }
        return findKind;
    }
    private bool IsOnMap(FindKinds kind)
    {
        var farwels = MapManager.Instance.sectorsStructure.GetAllSectors();
        var query = from s in farwels where (s.resource.findKind == kind) select s;
        return query.Count() > 0;
    }
}
