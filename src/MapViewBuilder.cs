/*
 * Builds a view for every sector reachable from the central one. The central village sector gets
 * its view first. A breadth-first walk then gives each sector without a view one that is built
 * relative to the sector it was reached from, using the neighbor's direction index. Initialize
 * must run before CreateViews, so that the sector builder exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MapViewBuilder : MonoBehaviour {

    SectorViewBuilder sectorBuilder;
    SectorsStructure sectors;
    SectorsView sectorsView;

    int num;

    public void Initialize(SectorsView sectorsView) {
        this.sectorsView = sectorsView;
        sectorBuilder = GetComponent<SectorViewBuilder>();
        sectorBuilder.Initialize(sectorsView);
    }

    public void CreateViews(SectorsView sectorsView) {
        sectors = MapManager.Instance.sectorsStructure;
        var village = SetupCentralSector();
        SetupMapAround(village);
    }

    Sector SetupCentralSector() {
        var village = sectors.GetCentralSector();
        village.SetView(sectorBuilder.CreateVillageView());
        return village;
    }

    void SetupMapAround(Sector centralSector) {
        // Although named stack, this is a first-in-first-out queue, so sectors are built in rings
        // moving outward from the village.
        Queue<Sector> stack = new Queue<Sector>();
        stack.Enqueue(centralSector);
        while (stack.Count > 0) {
            Sector sector = stack.Dequeue();
            CreateNeighbors(sector, stack);
        }
    }

    void CreateNeighbors(Sector sector, Queue<Sector> stack) {
        var coords = SectorNeighbors.GetNeigborsCoords(sector.position);
        // Each sector has six neighbor coordinates, and index i is passed on to place the new view
        // relative to the parent's view.
        for (int i = 0; i < 6; i++) {
            var neighbor = MapManager.Instance.sectorsStructure.GetSector(coords[i].x, coords[i].y);
            // A non-null view marks a sector as already built. This stops any sector from being
            // built or queued twice, which ends the walk.
            if (neighbor != null && neighbor.view == null) {
                neighbor.SetView(sectorBuilder.CreateSectorView(sector.view, i));
                stack.Enqueue(neighbor);
            }
        }
    }




}
