/*
 * Save record for one building: its level, availability and marker flags, plus an upgrade state
 * array. Setup fills these from the live building.
 */
using System.Xml;
using System.Xml.Serialization;





    public class lSavedBuilding
    {
        [XmlAttribute("level")]
        public int level;

        [XmlAttribute("isAvailable")]
        public bool isAvailable;

        [XmlAttribute("isAttention")]
        public bool isAttention;

        /// <summary>
        /// Has no attribute, so this bool is written as a child element, unlike its neighbours.
        /// </summary>
        public bool isLearnOpened;

        [XmlAttribute("isAvTrollAtHomeMarker")]
        public bool isAvTrollAtHomeMarker;


        [XmlArray("UpgradeState")]
        public int[] upgradeState = new int[3];

        public lSavedBuilding()
        {
        }

        public void Setup(int level, bool isAvailable, bool isAvTrollAtHomeMarker, bool isAttention, bool isLearnOpened, int[] upgradeState)
        {
            this.level = level;
            this.isAvailable = isAvailable;
            this.isAvTrollAtHomeMarker = isAvTrollAtHomeMarker;
            this.isAttention = isAttention;
            // Replaces the default three-element array with the caller's array, so the saved
            // length is whatever the caller passes.
            this.upgradeState = upgradeState;
            this.isLearnOpened = isLearnOpened;
        }
    }
