/*
 * Holds one enemy's live stats and behaviour flags. Setup(sEnemy) fills them from a definition
 * record, and the level's health bonus is added. Setup(lEnemy) then overwrites only power, health,
 * the slave and stop flags, the master and the change-sector delay, so every other field keeps
 * what Setup(sEnemy) set. Initialize must supply the Enemy before ProcessTurn or CanMove(Sector)
 * runs, because both go through it. Each turn, ProcessTurn drops a dead master and counts down the
 * delay that FinishChangeSector starts, and CanChangeSector reads that delay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class EnemyProperties
{
    public EnemyKinds kind { get; private set; }

	//текущая сила
	public int power { get; private set; }
	//максимальная сила
	public int powerMax { get; private set; }
	//текущее здоровье
	public int health { get; private set; }
	//максимальное здоровье
	public int healthMax { get; private set; }
	//регенерация
	public int regeneration { get; private set; }
	//атака
	public int attack { get; private set; }
	//радиус обнаружения
	public int AIRadius { get; private set; }
	//питается только живой пищей
	public bool isPredator { get; private set; }
	//уничтожает паутину и яд
	public bool isDestroyer { get; private set; }
	//ходит по паутине
	public bool isWeb { get; private set; }
	//является рабом
	public bool isSlave { get; private set; }
	//является логовом
	public bool isLair { get; private set; }
	//является торговцем
	public bool isTrader { get; private set; }
	//ходит по ядовитым секторам
	public bool isPoison { get; private set; }
	//имеет иммунитет к паутине
	public bool canGoToWeb { get; private set; }
	//является замедленным
	public bool isStopped { get; private set; }
	//задержка перед сменой сектора (чтобы избежать брожения)
	public int delayChangeSector { get; private set; }

	//мастер раба
	public ITroll master;

	public string name { get; private set; }

	public List<FindKinds> findKinds {get; private set;}
	public List<SurfaceTypes> surfaces {get; private set;}

	public Enemy enemy { get; private set; }

	public bool isFinallyDead;
	public void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
	}

	public void ProcessTurn()
	{
		// Once the master is dead the enemy is no longer a slave, and its view is refreshed so the
		// change shows at once.
		if(master != null && master.parameters.IsDead())
		{
			master = null;
			isSlave = false;
			enemy.UpdateView();
		}

		// The delay falls by one per turn and stops at 0. With a difficulty delay of 2, two
		// ProcessTurn calls after FinishChangeSector make CanChangeSector true again.
		if(delayChangeSector > 0)
		{
			delayChangeSector--;
		}
	}

	public void FinishChangeSector()
	{
		delayChangeSector = DifficultManager.Instance.difLevel.changeSectorDelay;
	}

    public void Setup(sEnemy loadedEnemy)
    {
		canGoToWeb = loadedEnemy.canGoToWeb;

		name = loadedEnemy.Name;

		power = loadedEnemy.power;
		// powerMax is the loaded power, and it is the value RestorePower refills to each turn.
		powerMax = loadedEnemy.power;
		// The level bonus goes into both values, so the enemy starts at full health: a healthMax
		// of 10 and a bonus of 3 give 13 of 13.
		health = loadedEnemy.healthMax + LevelManager.Instance.curLevel.GetEnemyHealthBonus();
		healthMax = loadedEnemy.healthMax + LevelManager.Instance.curLevel.GetEnemyHealthBonus();
		regeneration = loadedEnemy.regeneration;
		attack = loadedEnemy.attack;
		isSlave = loadedEnemy.isSlave;
		isPoison = loadedEnemy.isPoison;
		isTrader = loadedEnemy.isTrader;
		isLair = loadedEnemy.isLair;
        kind = (EnemyKinds)loadedEnemy.kind;
		isPredator = loadedEnemy.isPredator;
		isDestroyer = loadedEnemy.isDestroyer;
		// New lists are built, so later changes to these lists do not touch the loaded
		// definition's lists.
		findKinds = new List<FindKinds>(loadedEnemy.findKinds);
		surfaces = new List<SurfaceTypes>(loadedEnemy.surfaces);
		isWeb = loadedEnemy.isWeb;
		AIRadius = loadedEnemy.AIRadius;
    }

	public bool CanChangeSector()
	{
		return delayChangeSector <= 0;
	}

	public void Stop()
	{
		isStopped = true;
	}

	public void FreeOfStop()
	{
		isStopped = false;
	}

	public void SetMaster(ITroll troll)
	{
		master = troll;
	}


	public void ClearMaster()
	{
		master = null;
	}

	public bool HasMaster()
	{
		return master != null;
	}


	public void Hurt(int value)
	{		
		health = health - value;
		// Health is clamped at 0, so IsDead turns true exactly when damage reaches or passes the
		// remaining health.
		if(health <= 0)
		{
			health = 0;
		}
	}

	public void Cure(int value)
	{		
		health = health + value;
		// Healing is capped at healthMax: 11 of 13 cured by 5 gives 13.
		if(health > healthMax)
		{
			health = healthMax;
		}
	}

	public void Slave()
	{
		isSlave = true;
	}

	public void FreeFromSlave()
	{
		isSlave = false;

	}

	public void SpendPower(int value)
	{
		power = power - value;
	}

	public void RestorePower()
	{
		power = powerMax;
	}
	public bool IsDead()
	{
		return health <= 0;
	}
	public bool IsEat(FindKinds find)
	{
		return findKinds.Contains(find);
	}

	public bool CanMove(SurfaceTypes surface)
	{
		return surfaces.Contains(surface);
	}

	public bool CanMove(Sector s)
	{
		// The sector's surface must be in the allowed list and there must be no storm. A web or
		// poison sector is entered only when canGoToWeb is set, so a web sector with canGoToWeb
		// false returns false.
		return surfaces.Contains(s.surface.surfaceType) && !s.storm.isStorm && ((!s.walkPlace.isWeb && !s.walkPlace.isPoison) || ((s.walkPlace.isWeb || s.walkPlace.isPoison) && enemy.properties.canGoToWeb));
	}

	public void Setup(lEnemy lEnemy)
	{		
		power = lEnemy.power;
		health = lEnemy.health;
		isSlave = lEnemy.isSlave;
		isStopped = lEnemy.isStopped;
		// The stored master is a troll type, with TrollTypes.NONE meaning no master.
		master = lEnemy.master == (int) TrollTypes.NONE  ? null : TrollsManager.Instance.GetTroll((TrollTypes)lEnemy.master);
		delayChangeSector = lEnemy.changeSectorDelay;
	}

	//атака с бонусом
    public int GetAttackWithBonus()
    {
		int value = attack + DifficultManager.Instance.difLevel.enemyAttackBonus + LevelManager.Instance.curLevel.GetEnemyAttackBonus();
		// The result is at least 1: attack 2 with a difficulty bonus of -1 and a level bonus of -3
		// gives -2, which is raised to 1.
		return value < 1 ? 1 : value;
    }
}
