using System.Collections.Generic;

/// <summary>
/// Dialog 21, Winterella's anger: her sector and the land around it turn at once to the snow she
/// brings, and the map opens on her. The village, quest sectors and what is snow already stay as
/// they are. Without Winterella on the map nothing freezes.
/// </summary>
public class MSL21FrozeSectors : IMessageScriptMap {
    public MSL21FrozeSectors() {
    }

    public override void Do() {
        Enemy winterella = GetEnemy(EnemyKinds.Winterella);
        if (winterella == null) {
            return;
        }
        Sector center = winterella.walker.sector;
        List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours(center, FREEZE_RADIUS);
        sectors.Add(center);
        foreach (Sector s in sectors) {
            if (IsFreezable(s.surface.surfaceType)) {
                Freeze(s);
            }
        }
        ShowSector(center);
    }

    private static bool IsFreezable(SurfaceTypes t) {
        return t != SurfaceTypes.Village && t != SurfaceTypes.Snow && t != SurfaceTypes.SnowAfterCataclysm &&
               t != SurfaceTypes.SnowFire && !IsQuestSurface(t);
    }

    /// <summary>
    /// As a finished change of surface does (SectorTerramorphingView): the new surface, with the
    /// finds it lets grow. A map event on the sector goes.
    /// </summary>
    private static void Freeze(Sector s) {
        if (s.changeSurfaceProcessor.isChanging) {
            s.changeSurfaceProcessor.CancellChange();
        }
        if (s.resource.IsMapEvent()) {
            s.resource.ClearEvent();
        }
        s.Setup(SurfaceTypes.SnowAfterCataclysm);
        s.UpdateView();
    }
}
