using System;
using UnityEngine;

public abstract class IEnemyAITarget : IComparable
{
	public Sector sector;

	public int taste;

	public int distance;

	public EnemyAITargetTypes type;

	public Sector wayToTarget;

	protected IEnemyAITarget()
	{
	}

	public abstract void Do(EnemyActionsProcessor processor);

	protected virtual void Setup(Sector sector, int taste, EnemyAITargetTypes type)
	{
		this.sector = sector;
		this.taste = taste;
		this.type = type;
	}

	/// <summary>
	/// A target counts as reachable only once a path step has been assigned to wayToTarget.
	/// </summary>
	public virtual bool IsReachable(Enemy enemy)
	{
		return wayToTarget != null;
	}

	public virtual Sector GetWaySectorToTarget(Enemy enemy)
	{
		return wayToTarget;
	}

	/// <summary>
	/// Sorting puts higher taste first, then shorter distance. For example taste 9 at distance 2
	/// comes before taste 9 at distance 4. When taste and distance are equal the targets compare as
	/// equal.
	/// </summary>
	public int CompareTo(object target)
	{
		IEnemyAITarget iEnemyAITarget = (IEnemyAITarget)target;
		if (taste == iEnemyAITarget.taste)
		{
			if (distance != iEnemyAITarget.distance)
			{
				return distance - iEnemyAITarget.distance;
			}
			return 0;
		}
		return iEnemyAITarget.taste - taste;
	}

	public string GetDescr()
	{
		return " TypeTarget: " + type.ToString() + " at sector: " + sector.view.name + "; Taste: " + taste + " ; Distance: " + distance;
	}

	public void SetTaste(int taste)
	{
		this.taste = taste;
	}
}
