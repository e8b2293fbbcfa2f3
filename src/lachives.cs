/*
 * Save records for achievements. lAchive copies one achievement's three counters, its achieved and
 * store-loaded flags and its kind as an int, and lAchives holds ten such records.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

public class lAchive
{
	public int counter1;
	public int counter2;
	public int counter3;
	public int kind;
	public bool isAchived;
	public bool isLoaded;

	public lAchive()
	{
	}

	public void Setup(IAchiv achiv)
	{
		counter1 = achiv.counter1;
		counter2 = achiv.counter2;
		counter3 = achiv.counter3;
		isAchived = achiv.isAchived;
		isLoaded = achiv.isLoadedToStore;
		kind = (int)achiv.kind;
	}
}

public class lAchives
{
	[XmlArray("achives"), XmlArrayItem("achive")]
	public lAchive[] achives = new lAchive[10];

	public lAchives()
	{
		for (int i = 0; i < achives.Length; i++) {
			achives[i] = new lAchive();
		}
	}

	public void Setup(List<IAchiv> achives)
	{
		// Only the first ten list entries are copied. With fewer entries, the later slots keep
		// their previous values, because nothing here marks them unused.
		for (int i = 0; i < this.achives.Length; i++) {
			if (i < achives.Count)
			{
				this.achives[i].Setup(achives[i]);
			}
		}
	}
}
