/*
 * Save record for one enemy. Setup marks it active and copies its kind, power, health, position,
 * slave and stopped state, and sector-change delay. The master is stored as its troll type, or as
 * TrollTypes.NONE when the enemy has no master.
 */
using UnityEngine;
using System.Xml.Serialization;

public class lEnemy
{
	public bool isActive;

	public int kind;
	public int power;
	public int health;
	public int x;
	public int y;
	public bool isSlave;
	public bool isStopped;
	public int master;
	public int changeSectorDelay;

	public lEnemy()
	{
	}

	public void Setup(Enemy enemy)
	{
		isActive = true;
		kind = (int)enemy.properties.kind;
		power = enemy.properties.power;
		health = enemy.properties.health;
		x = enemy.walker.sector.position.x;
		isStopped = enemy.properties.isStopped;
		y = enemy.walker.sector.position.y;
		isSlave = enemy.properties.isSlave;
		master = (int)(enemy.properties.HasMaster () ? enemy.properties.master.trollType : TrollTypes.NONE);
		changeSectorDelay = enemy.properties.delayChangeSector;
	}
}
