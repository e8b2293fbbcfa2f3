/*
 * Stores a sector type and four map event slots as integers for the save file.
 */
using System.Xml.Serialization;




public class lQuests {
    public int sectorType;
    public int[] mapEvents = new int[4];
    public lQuests()
    {
    }
    /// <summary>
    /// Always fills all four slots. A null or shorter events array is padded with 0, and a longer
    /// one is cut at four. For example, two events [a, b] give [a, b, 0, 0].
    /// </summary>
    public void Setup(SurfaceTypes surface, MapEventTypes[] events) {
        sectorType = (int)surface;
        if (events != null)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i < events.Length)
                {
                    mapEvents[i] = (int)events[i];
                }
                else
                {
                    mapEvents[i] = 0;
                }
            }
        }
        else {
            for (int i = 0; i < 4; i++) {
                mapEvents[i] = 0;
            }
        }
    }
}
