/*
 * Keeps the list of sector views and passes refresh and action-overlay calls to each of them.
 * Initialize destroys the old views and sets up the builder. GenerateMap builds new views and
 * collects them from the children. ShowActions clears all overlays, then shows actions on a living
 * troll's sector and its neighbours, plus bow actions two steps out for a scout carrying a
 * crossbow.
 */
using System.Collections.Generic;
using UnityEngine;

public class SectorsView : MonoBehaviour {

    MapViewBuilder builder;
    List<SectorView> sectorsList = new List<SectorView>();

    public void Initialize() {
        Clear();
        builder = GetComponent<MapViewBuilder>();
        builder.Initialize(this);
    }

    void Clear() {
        for (int i = 0; i < sectorsList.Count; i++) {
            if (sectorsList[i] != null) {
                // isDestr is set because Destroy takes effect only at the end of the frame, so a
                // GenerateMap in the same frame still finds these views as children and must skip
                // them.
                sectorsList[i].isDestr = true;
                Destroy(sectorsList[i].gameObject);
            }
        }
        sectorsList.Clear();
    }

    public void UpdateView() {
        for (int i = 0; i < sectorsList.Count; i++) {
            sectorsList[i].UpdateView();
        }
    }

    public void GenerateMap() {
        builder.CreateViews(this);
        // Includes inactive children, but leaves out views flagged as destroyed.
        SectorView[] arr = GetComponentsInChildren<SectorView>(true);
        for (int i = 0; i < arr.Length; i++) {
            if (arr[i] != null && !arr[i].isDestr) {
                sectorsList.Add(arr[i]);
            }
        }
    }

    public void CloseActions() {
        for(int i = 0; i < sectorsList.Count;i++) {
            sectorsList[i].CloseActions();
        }
    }

    public void ShowActions(ITroll troll) {
        if (!troll.parameters.IsDead()) {
            Sector sector = troll.walker.sector;
            CloseActions();
            List<Sector> neigbours = MapManager.Instance.sectorsStructure.GetNeighbours(sector);
            // The troll's own sector is added to the list, so it gets actions too and is later
            // excluded from the scout's bow range.
            neigbours.Add(sector);
            for (int i = 0; i < neigbours.Count; i++) {
                neigbours[i].view.ShowActions(troll);
            }
            // The selection highlight is skipped while the sector's surface is changing.
            if (!sector.changeSurfaceProcessor.isChanging) {
                sector.view.ShowSelection(SectorViewSelectionTypes.Troll);
            }
            ShowActionsForScout(troll, neigbours);
        }
    }

    void ShowActionsForScout(ITroll troll, List<Sector> alreadyShown) {
        if (troll.trollType == TrollTypes.SCOUT && troll.inventory.HasFind(FindKinds.Crossbow)) {
            List<Sector> neigbours = MapManager.Instance.sectorsStructure.GetNeighbours(troll.walker.sector, 2);
            for (int i = 0; i < alreadyShown.Count;i++) {
                // Removing the sectors that already got normal actions leaves only the rest of the
                // range-2 list for bow actions.
                neigbours.Remove(alreadyShown[i]);
            }
            for (int i = 0; i < neigbours.Count; i++) {
                neigbours[i].view.ShowActions(troll, ActionTypes.Bow);
            }
        }
    }
}
