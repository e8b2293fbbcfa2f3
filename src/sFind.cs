/*
 * Data record for one kind of find: its type, minimum level, cost, action, sprite, quest flag and
 * three localized text keys. The isQuest flag makes Find.IsAvDrop refuse dropping.
 */
using UnityEngine;

public class sFind
{ 
	public FindTypes type;
	public int minLevel;
	public int cost;
	public ActionTypes action;

	public Sprite mainSprite;
	public bool isQuest;

	public LocalStrings lName;
	public LocalStrings lDescription;
	public LocalStrings lShortDescription;

	public sFind(FindTypes type, bool isQuest, int minLevel, int cost, ActionTypes action, 
		Sprite mainSprite, LocalStrings lName, LocalStrings lDescription, LocalStrings lShortDescription)
	{ 
		this.isQuest = isQuest;
		this.type = type;
		this.minLevel = minLevel;
		this.cost = cost;
		this.action = action;
		this.mainSprite = mainSprite;
		this.lName = lName;
		this.lDescription = lDescription;
		this.lShortDescription = lShortDescription;
	}

	/// <summary>
	/// Each read fetches the text through LangManager using the stored key; the string itself is
	/// not stored.
	/// </summary>
	public string fName
	{ 
		get
		{ 
			return LangManager.I.S(lName);
		}
	}

	/// <summary>
	/// Same lookup, for the description key.
	/// </summary>
	public string fDescription
	{ 
		get
		{ 
			return LangManager.I.S(lDescription);
		}
	}

	/// <summary>
	/// Same lookup, for the short description key.
	/// </summary>
	public string shortDescription
	{   
		get
		{ 
			return LangManager.I.S(lShortDescription);
		}
	}
}
