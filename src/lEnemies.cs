/*
 * Fixed-size save record of up to 40 enemies and 20 dens, and the constructor fills every slot so
 * none is null. Setup copies entries in list order and marks dead entries and unused slots
 * inactive.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class lEnemies 
{
	[XmlArray("enemies"), XmlArrayItem("enemy")]
	public lEnemy[] enemies = new lEnemy[40];

	[XmlArray("dens"), XmlArrayItem("den")]
	public lDen[] dens = new lDen[20];

	public lEnemies()
	{
		for (int i = 0; i < enemies.Length; i++) {
			enemies [i] = new lEnemy ();
		}

		for (int i = 0; i < dens.Length; i++) {
			dens [i] = new lDen ();
		}
	}

	public void Setup(List<Enemy> enemies, List<Den> dens)
	{
		for (int i = 0; i < this.enemies.Length; i++) {
			// A dead enemy keeps its slot, so slot i always matches list index i. Entries past
			// index 39 are not saved.
			if (i < enemies.Count && !enemies[i].properties.IsDead()) {
				this.enemies [i].Setup (enemies [i]);
			} else {
				this.enemies [i].isActive = false;
			}
		}

		for (int i = 0; i < this.dens.Length; i++) {
			if (i < dens.Count && !dens[i].properties.IsDead()) {
				this.dens [i].Setup (dens [i]);
			} else {
				this.dens [i].isActive = false;
			}
		}
	}
}
