/*
 * Defines the XML shape of a save. lGameState is the root, and its fields map to attributes and
 * child elements built from the nested save classes. Saving calls SetupFromCurrentGameState, which
 * pulls a snapshot from the game's singleton managers into these fields. Loading goes the other
 * way through XmlSerializer, which needs each class's public parameterless constructor. Most
 * nested classes offer a Setup method that copies live values in, and several of them keep the
 * passed arrays or objects by reference.
 */
using System;
using System.Xml;
using System.Xml.Serialization;



[XmlRoot("GameState")]
public class lGameState
{
    [XmlAttribute("isActiveGame")]
    public bool isActiveGame;

    [XmlAttribute("isSound")]
    public bool isSound;


    [XmlAttribute("dayOfWeek")]
    public int dayOfWeek;

    [XmlAttribute("lastVersion")]
    public int lastVersion;
    [XmlAttribute("daySinceBegin")]
    public int daySinceBegin;
    [XmlElement("level")]
    public lSavedLevel level;
    [XmlElement("mapStructure")]
    public lMapStructure mapStructure;
    [XmlElement("workshopInventory")]
    public lWorkshopInventory workshopInventory;
    [XmlElement("donate")]
    public lDonate donate;

    [XmlElement("difSettings")]
    public lDiddiculty difSettings;

    [XmlElement("marketOffer")]
    public lMarketOffer marketOffer;

    [XmlElement("villageCells")]
    public lVillageInventory villageCells;

    [XmlElement("enemies")]
    public lEnemies enemies;

    [XmlElement("achives")]
    public lAchives achives;

    [XmlElement("gardens")]
    public lGardens gardens;

    [XmlElement("interface")]
    public lInterface lInterface;

    [XmlElement("trolls")]
    public lTrolls trolls;

    [XmlArray("buildings"), XmlArrayItem("building")]
    public lSavedBuilding[] buildings;

    [XmlElement("princess")]
    public lPrincess princess;

    /// <summary>
    /// Initialised here so both objects exist even when a loaded file lacks their elements, because
    /// XmlSerializer runs this constructor before filling fields.
    /// </summary>
    [XmlElement("Weather")]
    public lWeather weather = new lWeather();
    [XmlElement("Quests")]
    public lQuests quests = new lQuests();


    public lGameState()
    {
    }

    /// <summary>
    /// The market, workshop and farm sections are reached through GetBuilding and then the
    /// building's room, so those buildings must be present. The quests object is replaced by the
    /// quest manager's structure, while the weather object keeps its instance and is refilled by
    /// weather.Setup.
    /// </summary>
    public void SetupFromCurrentGameState()
    {
        isSound = SoundManager.Instance.isSound;
        isActiveGame = GameManager.Instance.isActiveGame;
        dayOfWeek = WorldManager.Instance.worldTime.dayOfWeek;
        daySinceBegin = WorldManager.Instance.worldTime.daySinceBegin;
        level = LevelManager.Instance.GetLevelForSave();
        // Records Settings.curEdition at the moment of saving.
        lastVersion = Settings.curEdition;
        buildings = WorldManager.Instance.village.GetSaveBuildingsStructure();
        villageCells = ScreenManager.Instance.interfaceBlock.cells.GetSaveStructure();
        marketOffer = WorldManager.Instance.village.GetBuilding(BuildingTypes.MARKET).marketRoom.GetSaveStructure();
        workshopInventory = WorldManager.Instance.village.GetBuilding(BuildingTypes.WORKSHOP).workshopRoom.GetSaveStructure();
        gardens = WorldManager.Instance.village.GetBuilding(BuildingTypes.FARM).farmRoom.GetSaveStructure();
        mapStructure = MapManager.Instance.sectorsStructure.GetSaveStructure();
        trolls = TrollsManager.Instance.GetSaveStructure();
        enemies = MapManager.Instance.walkersManager.GetEnemyManager().GetSaveStructure();
        lInterface = ScreenManager.Instance.interfaceBlock.GetSaveStructure();
        
        quests = QuestManager.Instance.quests.GetLoadedStructure();
        achives = AchivManager.Instance.achivesContainer.GetLAchies();
        donate = DonateManager.Instance.GetSaveStructure();
        difSettings = DifficultManager.Instance.GetSaveStructure();
        weather.Setup();
    }
}



public class lGarden
{
    [XmlAttribute("find1")]
    public int find1;
    [XmlAttribute("find2")]
    public int find2;
    [XmlAttribute("growTime")]
    public int growTime;
    [XmlAttribute("isAv")]
    public bool isAv;
    [XmlAttribute("seed")]
    public int seed;

    public lGarden()
    {
    }
}

public class lGardens
{
    /// <summary>
    /// This attribute applies to the gardens field below, across the blank line.
    /// </summary>
    [XmlArray("gardens"), XmlArrayItem("garden")]

    public lGarden[] gardens = new lGarden[3];

    [XmlAttribute("isNews")]
    public bool isNews;

    public lGardens()
    { }

    /// <summary>
    /// gardensForSave must hold at least three entries or indexing throws; the garden objects are
    /// shared, not copied.
    /// </summary>
    public void Setup(lGarden[] gardensForSave, bool isNews) {
        for (int i = 0; i < 3; i++)
        {
            gardens[i] = gardensForSave[i];
        }
        this.isNews = isNews;
    }
}
/// <summary>
/// Has no Xml attributes, so XmlSerializer writes each public bool as a child element named after
/// the field.
/// </summary>
public class lInterface
{
    public bool isMapButtonAttention;

    public bool isBookAttention;
    public bool isVillageAttention;


    public bool isClockAttention;


    public lInterface() { }

    public void Setup(bool isMapButtonAttention, bool isBookAttention, bool isVillageAttention, bool isClockAttention) {
        this.isMapButtonAttention = isMapButtonAttention;
        this.isBookAttention = isBookAttention;
        this.isVillageAttention = isVillageAttention;
        this.isClockAttention = isClockAttention;

    }
}
public class lMapStructure
{
    int size;
    [XmlArray("sectors"), XmlArrayItem("sector")]
    public lSector[] sectors;

    public lMapStructure()
    {
        // Fixed capacity of 127; slots beyond the sectors actually saved stay null.
        sectors = new lSector[127];
    }

    /// <summary>
    /// Walks the grid row by row and packs non-null sectors to the front. Both loops use the first
    /// dimension's length, so the grid is read as square. For example, in a 3×3 grid with only
    /// [0,1] and [2,2] set, those sectors land in slots 0 and 1. More than 127 non-null sectors
    /// would run past the array.
    /// </summary>
    public void Setup(Sector[,] sectors)
    {
        int count = 0;
        int curLength = sectors.GetLength(0);
        for (int i = 0; i < curLength; i++)
        {
            for (int j = 0; j < curLength; j++)
            {
                if (sectors[i, j] !=  null)
                {
                    this.sectors[count] = sectors[i, j].GetSaveStructure();
                    count += 1;
                }
            }
        }
    }
}
public class lMarketOffer
{
    [XmlArray("cellsMarket")]
    public int[] cellsMarket;
    [XmlArray("scalesMarket")]
    public int[] scalesMarket;
    [XmlArray("scalesPlayer")]
    public int[] scalesPlayer;
    public lMarketOffer()
    {
    }

    /// <summary>
    /// Parameter order differs from the field order: the player's scales come first.
    /// </summary>
    public void Setup(int[] scalesPlayer, int[] cellsMarket, int[] scalesMarket) {
        this.cellsMarket = cellsMarket;
        this.scalesMarket = scalesMarket;
        this.scalesPlayer = scalesPlayer;
    }
}


public class lLocalContainer
{
    [XmlArray("words"), XmlArrayItem("word")]
    public lLocalValue[] values;
   
    public lLocalContainer()
    {
    }

    /// <summary>
    /// Indexes values by each enum member's integer value, so LocalStrings members must run from 0
    /// to Length-1 without gaps. Each entry pairs the member's name with the text LSM.S returns for
    /// it.
    /// </summary>
    public void Setup(Locals local) {
        Array enums = Enum.GetValues(typeof(LocalStrings));
        values = new lLocalValue[enums.Length];
        foreach (var a in enums)
        {
            values[(int)a] = new lLocalValue(((LocalStrings)a).ToString(), LSM.S((LocalStrings)a));
        }
    }
}



[XmlRoot("LocalDict")]
public class lLocalDict
{
    /// <summary>
    /// Holds local.ToString() under the attribute name testStringAttr.
    /// </summary>
    [XmlAttribute("testStringAttr")]
    public string lang;

    [XmlElement("container")]
    public lLocalContainer container;
    public lLocalDict()
    {
    }

    public void Setup(Locals local) {
        lang = local.ToString();
        container = new lLocalContainer();
        container.Setup(local);
    }
}




public class lLocalValue
{
    [XmlAttribute("key")]
    public string key;
    /// <summary>
    /// Has no attribute, so value is written as a child element, while key is an attribute.
    /// </summary>
    public string value;
    
    public lLocalValue() { }
    public lLocalValue(string key, string value)
    {
        this.key = key;
        this.value = value;
    }
}
