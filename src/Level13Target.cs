/// <summary>
/// Level 13 goal: once the setup has spawned the little snow spiders after the dialog, destroy
/// every den and foe on the map, as on level 8. The spawn is counted so that the empty map before
/// the spawn does not count.
/// </summary>
public class Level13Target : Level8Target
{
    public Level13Target()
    {
        description = LocalStrings.LEVELTARGET_13;
    }
}
