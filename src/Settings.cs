/// <summary>
/// Fixed game values read across the code, kept in one place. None of them is stored in the
/// source's data; each is the plain value its readers imply.
/// </summary>
public static class Settings
{
    /// <summary>
    /// Edition of the game, written into every save as lastVersion.
    /// </summary>
    public const int curEdition = 1;

    /// <summary>
    /// Rings of sectors around the village: 6 gives the 127 sectors of lMapStructure (3*6*7+1), and
    /// the village sits at (radius, radius).
    /// </summary>
    public const int radius = 6;

    /// <summary>
    /// Walking speed of trolls and enemies on the map, in units per second.
    /// </summary>
    public const float trollWalkSpeed = 5f;

    /// <summary>
    /// Turns from planting a seed to its produce.
    /// </summary>
    public const int farmGrowTime = 3;

    /// <summary>
    /// Factor on a den's spawn chance while it is below half its health.
    /// </summary>
    public const float enemyGenDeathBonus = 1.5f;

    /// <summary>
    /// Camera size and aspect that a dragged find's scale is measured against: the map camera's
    /// normal size (CameraMoveController.cameraNormalSize) on a 16:9 screen.
    /// </summary>
    public const float cameraBaseSize = 3.5f;
    public const float cameraBaseAspect = 16f / 9f;

    /// <summary>
    /// Bag places of a troll; the finder's own bag size replaces it (Finder.GetInvAvSize).
    /// </summary>
    public const int trollInvPlace = 6;

    /// <summary>
    /// Chance in percent per turn that a sector swaps its find for another.
    /// </summary>
    public const int probOfChangeSectorRes = 5;

    /// <summary>
    /// Turns a troll stays caught in a web.
    /// </summary>
    public const int dayTrollInWeb = 2;
}
