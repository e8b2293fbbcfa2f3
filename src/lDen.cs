/*
 * Save record for a den. Setup marks it active and copies its enemy kind as an int, its health and
 * its sector coordinates.
 */
using UnityEngine;
using System.Xml.Serialization;

public class lDen 
{
	public bool isActive;

	public int kind;

	public int health;

	public int x;

	public int y;

	public lDen()
	{
	}

	public void Setup(Den den)
	{
		isActive = true;
		kind = (int)den.properties.enemyKind;
		health = den.properties.health;
		x = den.walker.sector.position.x;
		y = den.walker.sector.position.y;
	}
}
