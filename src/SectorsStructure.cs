using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the map: a (2r+1) x (2r+1) grid of sectors with the village at (r, r) and empty cells
/// outside the hexagon. Neighbours and bounds come from SectorsGeometry.
/// </summary>
public class SectorsStructure : MonoBehaviour {
  /// <summary>
  /// Rings around the village that a new map shows without fog.
  /// </summary>
  private const int startFogRadius = 1;

  private Sector[,] map;
  private int radius;
  private SectorsGeometry geometry;
  private SectorNeighborsFinder neighborsFinder;

  /// <summary>
  /// Builds a new map at once, so the map exists before a game is started or loaded.
  /// </summary>
  public void Initialize() {
    geometry = new SectorsGeometry();
    neighborsFinder = new SectorNeighborsFinder();
    Generate();
  }

  /// <summary>
  /// A new map of Settings.radius rings, fogged beyond the first ring.
  /// </summary>
  public void Generate() {
    SectorStructureBuilder builder = MapManager.Instance.sectorStructureBuilder;
    SetMap(builder.Generate(Settings.radius), Settings.radius);
    builder.SetupStartFog(map, startFogRadius);
  }

  /// <summary>
  /// Rebuilds the map from a save, which holds it at Settings.radius.
  /// </summary>
  public void Setup(lMapStructure loaded) {
    Sector[,] newMap = new Sector[Settings.radius * 2 + 1, Settings.radius * 2 + 1];
    for (int i = 0; i < loaded.sectors.Length; i++) {
      lSector l = loaded.sectors[i];
      if (l != null) {
        newMap[l.x, l.y] = new Sector(l);
      }
    }
    SetMap(newMap, Settings.radius);
  }

  private void SetMap(Sector[,] map, int radius) {
    this.map = map;
    this.radius = radius;
    geometry.Setup(map, map.GetLength(0), radius);
  }

  public void ProcessTurn() {
    List<Sector> sectors = GetAllSectors();
    for (int i = 0; i < sectors.Count; i++) {
      sectors[i].ProcessTurn();
    }
  }

  /// <summary>
  /// A storm starts over one random sector that the trolls can see and nobody stands on, the
  /// village aside.
  /// </summary>
  public void StartStorm() {
    List<Sector> free = GetAllSectors().FindAll(s => s.walkPlace.walker == null && !s.walkPlace.IsFog()
      && !s.storm.isStorm && s.surface.surfaceType != SurfaceTypes.Village);
    if (free.Count > 0) {
      free[Random.Range(0, free.Count)].storm.StartStorm();
    }
  }

  public void SetupResources(IDictionary<SurfaceTypes, int[,]> resources) {
    MapManager.Instance.sectorStructureBuilder.SetupResources(map, resources);
  }

  public void GenerateStartResources(int prob) {
    MapManager.Instance.sectorStructureBuilder.GenerateStartResources(map, prob);
  }

  /// <summary>
  /// A fresh list each call, so callers may add to it or remove from it.
  /// </summary>
  public List<Sector> GetNeighbours(Sector sector) {
    return geometry.GetNeighbours(sector);
  }

  /// <summary>
  /// Every sector within radius steps, without the sector itself.
  /// </summary>
  public List<Sector> GetNeighbours(Sector sector, int radius) {
    return neighborsFinder.GetNeighbors(sector, radius);
  }

  public Sector GetCentralSector() {
    return geometry.GetCentralSector(radius);
  }

  /// <summary>
  /// Null for coordinates off the map or outside the hexagon.
  /// </summary>
  public Sector GetSector(int x, int y) {
    return geometry.GetSector(x, y);
  }

  public List<Sector> GetAllSectors() {
    List<Sector> sectors = new List<Sector>();
    int size = map.GetLength(0);
    for (int i = 0; i < size; i++) {
      for (int j = 0; j < size; j++) {
        if (map[i, j] != null) {
          sectors.Add(map[i, j]);
        }
      }
    }
    return sectors;
  }

  public lMapStructure GetSaveStructure() {
    lMapStructure saved = new lMapStructure();
    saved.Setup(map);
    return saved;
  }
}
