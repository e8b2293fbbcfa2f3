/*
 * Save record for the current level: its number, target progress, which interface buttons are
 * available, and whether the level dialog has been shown or should open automatically.
 */
using System.Xml;
using System.Xml.Serialization;






    public class lSavedLevel
    {
        [XmlAttribute("isDialogShowed")]
        public bool isDialogShowed;

        [XmlAttribute("isAvButtonRecipes")]
        public bool isAvButtonRecipes;

        [XmlAttribute("isAvButtonClock")]
        public bool isAvButtonClock;

        [XmlAttribute("isNeedToAutoOpenDialog")]
        public bool isNeedToAutoOpenDialog;

        [XmlAttribute("numLevel")]
        public int numLevel;

        [XmlAttribute("isTargetReached")]
        public bool isTargetReached;


        [XmlArray("targetValues")]
        public int[] targetValues;

        /// <summary>
        /// Untagged, so it is serialized as a child element rather than an attribute.
        /// </summary>
        public int savedGriblers;



        public lSavedLevel()
        {
        }

        /// <summary>
        /// targetValues is stored by reference, so changes to the caller's array show in this
        /// record until it is serialized.
        /// </summary>
        public void Setup(int numLevel, bool isDialogShowed, bool isTargetReached , int[] targetValues, bool isAvButtonRecipes, bool isAvButtonClock,bool isNeedToAutoOpenDialog, int savedGriblers) {
            this.numLevel = numLevel;
            this.targetValues = targetValues;
            this.isTargetReached = isTargetReached;

            this.isAvButtonClock = isAvButtonClock;
            this.isAvButtonRecipes = isAvButtonRecipes;
            this.isNeedToAutoOpenDialog = isNeedToAutoOpenDialog;
            this.isDialogShowed = isDialogShowed;
            this.savedGriblers = savedGriblers;

        }
    }
