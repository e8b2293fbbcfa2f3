/*
 * Flattens one sector's state into XML attributes. Setup copies a live Sector's surface, position,
 * find, pending surface change, walk place and storm into these fields, and XmlSerializer writes
 * them out. On load, the serializer builds the record through the parameterless constructor and
 * then sets the attributes.
 */
using System.Xml.Serialization;

/// <summary>
/// Save record for one sector; the enums are stored as ints. SectorBaseDictionary hands out one
/// shared record per surface as a template, so a Sector copies the values out and never keeps it.
/// </summary>
public class lSector
{
    [XmlAttribute("sectorType")]
    public int sectorType;
    [XmlAttribute("state")]
    public int state;
    [XmlAttribute("radius")]
    public int radius;
    [XmlAttribute("walkPrice")]
    public int walkPrice;
    [XmlAttribute("x")]
    public int x;
    [XmlAttribute("y")]
    public int y;
    [XmlAttribute("imageNum")]
    public int imageNum;
    [XmlAttribute("findKind")]
    public int findKind;

    [XmlAttribute("newSectorType")]
    public int newSectorType;
    [XmlAttribute("isTerramorph")]
    public bool isTerramorph;
    [XmlAttribute("stepsTillTerramorph")]
    public int stepsTillTerramorph;

    [XmlAttribute("isWeb")]
    public bool isWeb;
    [XmlAttribute("isPoison")]
    public bool isPoison;
    [XmlAttribute("isTrap")]
    public bool isTrap;
    /// <summary>
    /// Neither constructor sets torch, so it starts at FindKinds.None's value.
    /// </summary>
    [XmlAttribute("torch")]
    public int torch = (int)FindKinds.None;

    [XmlAttribute("isStorm")]
    public bool isStorm;
    [XmlAttribute("stormLive")]
    public int stormLive;

    /// <summary>
    /// XmlSerializer needs this constructor.
    /// </summary>
    public lSector()
    {
    }

    /// <summary>
    /// Sets only the listed fields. imageNum, the terramorph, web, poison, trap and storm fields
    /// keep their defaults until Setup runs.
    /// </summary>
    public lSector(SurfaceTypes sectorType, SectorStates state, int radius, int walkPrice, int x, int y, FindKinds findKind)
    {
        this.sectorType = (int)sectorType;
        this.state = (int)state;
        this.radius = radius;
        this.walkPrice = walkPrice;
        this.x = x;
        this.y = y;
        this.findKind = (int)findKind;
    }

    /// <summary>
    /// Overwrites every field, so a reused record keeps nothing of the previous sector. A null
    /// surface, position, resource, changeSurfaceProcessor, walkPlace or storm throws here.
    /// </summary>
    public void Setup(Sector sector)
    {
        sectorType = (int)sector.surface.surfaceType;
        imageNum = sector.surface.imageNum;
        radius = sector.position.radius;
        x = sector.position.x;
        y = sector.position.y;
        findKind = (int)sector.resource.findKind;

        // Saves the pending change as its target surface, its flag and its remaining steps.
        newSectorType = (int)sector.changeSurfaceProcessor.newSurface;
        isTerramorph = sector.changeSurfaceProcessor.isChanging;
        stepsTillTerramorph = sector.changeSurfaceProcessor.stepsTillChange;

        state = (int)sector.walkPlace.state;
        walkPrice = sector.walkPlace.walkPrice;
        isWeb = sector.walkPlace.isWeb;
        isPoison = sector.walkPlace.isPoison;
        isTrap = sector.walkPlace.isTrap;
        torch = (int)sector.walkPlace.torch;

        isStorm = sector.storm.isStorm;
        stormLive = sector.storm.live;
    }
}
