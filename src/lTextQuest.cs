using System.Xml.Serialization;

/// <summary>
/// The text quest as stored in the save: whether one is in progress, and once its book was opened,
/// the scene the player is at, the scout's health and attack, the quest bag and the quest's true
/// flags. Enums are stored as ints.
/// </summary>
public class lTextQuest
{
    [XmlAttribute("isActive")]
    public bool isActive;
    [XmlAttribute("isStarted")]
    public bool isStarted;
    [XmlAttribute("scene")]
    public int scene;
    [XmlAttribute("health")]
    public int health;
    [XmlAttribute("attack")]
    public int attack;
    [XmlArray("finds"), XmlArrayItem("find")]
    public int[] finds = new int[0];
    [XmlArray("attributes"), XmlArrayItem("attribute")]
    public string[] attributes = new string[0];

    public lTextQuest()
    {
    }

    public void Setup(bool isActive, bool isStarted, int scene, int health, int attack, int[] finds, string[] attributes)
    {
        this.isActive = isActive;
        this.isStarted = isStarted;
        this.scene = scene;
        this.health = health;
        this.attack = attack;
        this.finds = finds ?? new int[0];
        this.attributes = attributes ?? new string[0];
    }
}
