/*
 * Neighbour and bounds queries over a rectangular Sector grid that may contain empty cells. Setup
 * must run before any query, since each one reads the stored map. SectorExists checks the array's
 * real bounds and a non-null cell, while GetSector checks the square size passed to Setup.
 */
using System.Collections.Generic;
using UnityEngine;

public class SectorsGeometry {

  private Sector[,] map;
  private int size;
  private int radius;

  public SectorsGeometry() {
  }

  public void Setup(Sector[,] map, int size, int radius) {
    this.size = size;
    this.map = map;
    this.radius = radius;
  }

  public List<Sector> GetNeighbours(Sector sector) {

    List<Sector> neibs = new List<Sector>();

    
    // Neighbour coordinates off the grid or on null cells are skipped, so edge sectors get shorter
    // lists.
    SectorCoord[] neibCoords = SectorNeighbors.GetNeigborsCoords(sector.position);
    
    for (int i = 0; i < neibCoords.Length; i++) {
      if (SectorExists(neibCoords[i])) {
        neibs.Add(map[neibCoords[i].x, neibCoords[i].y]);
      }
    }
    return neibs;
  }

  public Sector GetNeighbour(Sector sector, int direction) {
    SectorCoord[] neibCoords = SectorNeighbors.GetNeigborsCoords(sector.position);
      
    // direction indexes the coordinate array from SectorNeighbors and must lie within its length;
    // a missing neighbour yields null.
    if (SectorExists(neibCoords[direction])) {
      return GetSector(neibCoords[direction].x, neibCoords[direction].y);
      }
      return null;
    }

  public bool SectorExists(SectorCoord coord) {
    if (IsCoordsInBounds(coord)) {
      return map.GetValue(coord.x, coord.y) != null;
    }
    else {
      return false;
    }
  }

  public bool IsCoordsInBounds(SectorCoord coord) {
    return
      coord.x >= 0 &&
      coord.y >= 0 &&
      coord.x <= map.GetUpperBound(0) &&
      coord.y <= map.GetUpperBound(1);
  }

  public Sector GetSector(int x, int y) {
    if (isAvailableCoords(x, y)) {
      return map[x, y];
    }
    else {
      return null;
    }
  }

  public bool isAvailableCoords(int x, int y) {
    return (
      x >= 0 &&
      y >= 0 &&
      x < size &&
      y < size
      );
  }

  public Sector GetCentralSector(int radius) {
    // The centre is taken at (radius, radius), e.g. radius 3 gives (3, 3); the parameter shadows
    // the stored radius field.
    return GetSector(radius, radius);
  }
}
