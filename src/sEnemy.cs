/*
 * Stats for one enemy kind: combat numbers, trait flags, find kinds, allowed surfaces, child kinds
 * and localized text keys. The constructor copies the arrays into new storage, so later edits to
 * the caller's arrays do not reach this object. Name and Description resolve their keys through
 * LSM on every read.
 */
using System.Collections.Generic;

public class sEnemy 
{
	/// <summary>
	/// Holds the EnemyKinds value cast to int.
	/// </summary>
	public int kind;
	public int power;
	public int attack;
	public int health;
	public int healthMax;
	public int regeneration;
	public int AIRadius;

	public bool isPredator;
	public bool isDestroyer;
	public bool isWeb;
	public bool isTrader;
	public bool isSlave;
	public bool isLair;
	public bool isPoison;
	public bool isRanger;
	public bool canGoToWeb;

	public FindKinds[] findKinds;
	public List<SurfaceTypes> surfaces;
	public List<EnemyKinds> childs;

	LocalStrings name;
	LocalStrings description;

	public sEnemy(EnemyKinds kind, LocalStrings name, bool isPredator, bool isDestroyer, bool isWeb, bool isSlave, bool isTrader, bool isLair, bool isPoison, bool isRanger, bool canGoToWeb, int power, int attack, int health, int healthMax, int regeneration, int AIRadius, FindKinds[] findKinds, SurfaceTypes[] surfaces, LocalStrings description, EnemyKinds[] childs)
	{
		this.name = name;
		this.kind = (int)kind;
		this.power = power;
		this.attack = attack;
		this.health = health;
		this.regeneration = regeneration;
		this.healthMax = healthMax;
		this.isPredator = isPredator;
		this.isDestroyer = isDestroyer;
		this.isWeb = isWeb;
		// The isSlave argument is stored as given.
		this.isSlave = isSlave;
		this.isTrader = isTrader;
		this.isLair = isLair;
		this.isPoison = isPoison;
		this.isRanger = isRanger;
		this.description = description;
		this.AIRadius = AIRadius;
		this.canGoToWeb = canGoToWeb;

		// A null findKinds, surfaces or childs throws here, since Length and the List constructor
		// need an instance.
		this.findKinds = new FindKinds[findKinds.Length];
		for (int i=0; i<findKinds.Length; i++)
		{
			this.findKinds[i] = findKinds[i];
		}

		this.surfaces = new List<SurfaceTypes>(surfaces);
		this.childs = new List<EnemyKinds>(childs);
	 }
		
	public string Name {
		get {
			return LSM.S (name);
		}
	}

	public string Description {
		get {
			return LSM.S (description);
		}
	}
}
