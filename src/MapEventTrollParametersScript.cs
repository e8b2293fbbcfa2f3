using UnityEngine;

/// <summary>
/// Changes the troll's own parameters: health (a berry heals, a hot paw or a trap hurts), power (a
/// rush of steps adds, a trap takes), an attack or defence bonus for some turns (the trees, as a
/// potion gives it), or freezing (a frosty paw). Damage from an event never kills: at least 1 health
/// stays, as with poison.
/// </summary>
public class MapEventTrollParametersScript : IMapEventScript
{
	private int health;
	private int power;
	private int attackBonus;
	private int defendBonus;
	private int turns;
	private bool isFroze;

	public MapEventTrollParametersScript(int health, int power, int attackBonus, int defendBonus, int turns, bool isFroze) : base()
	{
		this.health = health;
		this.power = power;
		this.attackBonus = attackBonus;
		this.defendBonus = defendBonus;
		this.turns = turns;
		this.isFroze = isFroze;
	}

	public override void Do(Sector sector, ITroll troll)
	{
		if (attackBonus > 0)
		{
			troll.AddAttackBonus(attackBonus, turns);
		}
		if (defendBonus > 0)
		{
			troll.AddDefendBonus(defendBonus, turns);
		}

		if (health > 0)
		{
			troll.Cure(health);
			troll.walker.ShowMovingMessage(PopUpMessageType.Health, health, 0f);
		}
		else if (health < 0)
		{
			int damage = Mathf.Min(-health, troll.parameters.health - 1);
			if (damage > 0)
			{
				troll.Hurt(damage, false);
				troll.walker.ShowMovingMessage(PopUpMessageType.Health, -damage, 0f);
			}
		}

		if (power > 0)
		{
			troll.parameters.IncreasePower(power);
		}
		else if (power < 0)
		{
			troll.parameters.DecreasePower(-power);
		}

		if (isFroze)
		{
			troll.parameters.Froze();
			troll.walker.UpdateVisivilityAfterSetup();
		}

		troll.CalcMood();
		troll.UpdateView();
		troll.messageProcessor.Add(IsBad() ? MessageTypes.BAD : MessageTypes.GOOD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
	}

	private bool IsBad()
	{
		return health < 0 || power < 0 || isFroze;
	}
}
