/*
 * Base component for anything that walks the map, with a kind and a sector that only subclasses
 * set. Most queries return fixed defaults for subclasses to override. The fog-scout check and the
 * player-friend check share one rule keyed on walker kind, and moving pop-up messages go through
 * the map manager.
 */
using UnityEngine;

public class IMapWalker : MonoBehaviour
{
	public WalkerTypes walkerType { get; protected set; }

	public Sector sector { get; protected set; }

	public IMapWalker()
		: base()
	{
	}

	public virtual bool IsOpponentForWalker(IMapWalker walker)
	{
		return false;
	}

	public virtual bool IsVictimForWalker(IMapWalker walker)
	{
		return false;
	}

	public virtual bool IsFriend(IMapWalker otherWalker)
	{
		return false;
	}

	public virtual bool IsCanMove()
	{
		return true;
	}

	/// <summary>
	/// Trolls always count. An Enemy-kind walker counts only when its properties mark it a slave;
	/// the cast assumes such a walker is an EnemyWalker. Every other kind gives false.
	/// </summary>
	public virtual bool IsFogScout()
	{
		if (walkerType != WalkerTypes.Troll)
		{
			if (walkerType == WalkerTypes.Enemy)
			{
				return ((EnemyWalker)this).enemy.properties.isSlave;
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Applies the same kind-based rule as IsFogScout, as its own override point.
	/// </summary>
	public virtual bool IsFriendForPlayer()
	{
		if (walkerType != WalkerTypes.Troll)
		{
			if (walkerType == WalkerTypes.Enemy)
			{
				return ((EnemyWalker)this).enemy.properties.isSlave;
			}
			return false;
		}
		return true;
	}

	public virtual bool IsAlive()
	{
		return true;
	}

	public virtual void PlayReflectionAttackOnSector(Sector sector)
	{
	}

	public virtual int GetAttack()
	{
		return 0;
	}

	public virtual int GetDefend()
	{
		return 0;
	}

	public virtual void Hurt(int hurt)
	{
	}

	public virtual bool IsInWeb()
	{
		return false;
	}

	public virtual void UpdateView()
	{
	}

	/// <summary>
	/// Anchors the pop-up at this walker's transform, and the default delay of zero shows it at
	/// once.
	/// </summary>
	public virtual void ShowMovingMessage(PopUpMessageType type, int value, float delay = 0f)
	{
		MapManager.Instance.popUpMessagesManager.CreatePopUpMessage(base.transform, type, value, delay);
	}

	public virtual void CheckDead()
	{
	}
}
