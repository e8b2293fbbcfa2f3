/*
 * Creates the logical Sector for one map cell. The radius is one more than the parent's
 * position.radius, or 0 for the centre. A missing surface is drawn with radius-dependent weights,
 * and the base template gets the radius, the coordinates and an image number from 0 to 2.
 */
using UnityEngine;

public class SectorBuilder : MonoBehaviour
{
    public void Initialize()
    {

    }

    private int GetRadius(Sector parent)
    {
        if (parent == null)
            return 0;
        else return parent.position.radius + 1;
    }

    public Sector CreateBaseSector(Sector parent, SectorCoord coord, SurfaceTypes surface)
    {
        int radius = GetRadius(parent);
        if (surface == SurfaceTypes.None)
        {
            surface = GetRandomSurface(radius);
        }
        var loadedSector = MapManager.Instance.sectorBaseDictionary.GetLoadedSector(surface);

        loadedSector.radius = radius;
        loadedSector.x = coord.x;
        loadedSector.y = coord.y;
        loadedSector.imageNum = UnityEngine.Random.Range(0, 3);

        return new Sector(loadedSector);
    }

    #region Work with surface
    private int[] GetProbSurface(int radius)
    {
        // Default weights by surface index. Radius 6 leaves only index 7, and radius 5 allows only
        // indices 2 to 4. Entry 0 is never read because the loop starts at 1.
        int[] result = { 0, 15, 20, 13, 20, 20, 0, 0 };
        if (radius == 6)
        {
            result[0] = 0;
            result[1] = 0; result[2] = 0;
            result[3] = 0; result[4] = 0;
            result[5] = 0; result[6] = 0;
            result[7] = 100;
        }
        else if (radius == 5)
        {

            result[0] = 0; result[1] = 0; result[2] = 10;
            result[3] = 20; result[4] = 10; result[5] = 0;
            result[6] = 0; result[7] = 0;
        }
        return result;
    }
    private SurfaceTypes GetRandomSurface(int radius)
    {
        int[] probs = GetProbSurface(radius);
        int curProb = 0;
        SurfaceTypes returnSurface = SurfaceTypes.Mountains;
        // Each index rolls Random.Range(0, weight), whose int upper bound is exclusive, and the
        // highest roll wins. Ties keep the earlier index, and if every roll is 0 the result stays
        // Mountains. At radius 6, index 7 rolls 0 to 99 and wins unless it rolls 0.
        for (int i = 1; i < probs.Length; i++)
        {
            int rand = UnityEngine.Random.Range(0, probs[i]);
            if (rand > curProb)
            {
                curProb = rand;
                returnSurface = (SurfaceTypes)i;
            }
        }

        return returnSurface;
    }
    #endregion
}
