/*
 * Save shape for the princess: a home flag plus exactly four wish slots, each created up front so
 * Setup can fill them in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;




    public class lPrincess
    {
        public bool isAtHome;

        [XmlArray("wishes"), XmlArrayItem("wish")]
        public lPrincessWish[] wishes = new lPrincessWish[4];

        public lPrincess()
        {
            for (int i = 0; i < wishes.Length; i++) {
                wishes[i] = new lPrincessWish();
            }
            
        }

        /// <summary>
        /// Copies the first four wishes from the list into the slots. A shorter list leaves the
        /// remaining slots marked inactive, with their previous wish and isSatisfied values
        /// untouched. Wishes past the fourth are not saved.
        /// </summary>
        public void Setup(bool isAtHome, List<PrincessWish> wishes)
        {
            this.isAtHome = isAtHome;
            for (int i = 0; i < this.wishes.Length; i++)
            {
                if (i < wishes.Count)
                {
                    this.wishes[i].Setup(wishes[i]);
                }
                else {
                    this.wishes[i].isActive = false;
                }
            }
        }
    }




    public class lPrincessWish
    {
        public int wish;
        public bool isSatisfied;
        public bool isActive;

        public lPrincessWish()
        {
        }

        /// <summary>
        /// Marks the slot as holding a real wish and stores its find kind as an integer.
        /// </summary>
        public void Setup(PrincessWish wishForSafe) {
            isActive = true;
            wish = (int)wishForSafe.findKind;
            isSatisfied = wishForSafe.isSatisfied;
        }
    }
