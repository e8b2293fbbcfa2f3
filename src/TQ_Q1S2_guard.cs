/*
 * Guard encounter: the player can drink a potion, ask the guard, steal the key or attack, and
 * which attack is offered depends on holding the sword and on health. Stealing and attacking with
 * the sword both add the key and lead outside the prison. Asking the guard or an unarmed attack
 * sends the player into the cell, and an unarmed attack at health 1 leads to death.
 */
using System.Collections.Generic;
using UnityEngine;

public class TQ_Q1S2_guard : TQScene
{
	public TQ_Q1S2_guard ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
        base.Initialize(quest);
        this.sceneType = TQSceneTypes.action;
        chapterNum = "III";
	}

	public override void Reset()
	{
	}

	public override TQLocalStrings GetDescrition()
	{
		return TQLocalStrings.Q1S2_Description;
	}

	public override TQLocalStrings GetName ()
	{
		return TQLocalStrings.Q1S2_Name;
	}

	public override void ProcessAction (TQActionKinds action)
	{
		switch (action) {
		case TQActionKinds.Q1S2A_DrinkPotion:
			this.quest.player.Cure (1);
			this.quest.player.DelFind (TQFindKinds.HealthPotion);
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S2A_AskGuard:
			this.quest.player.ClearInv ();
			// Lowers attack by 2 with a floor of 0, so the sword's attack of 2 drops to 0.
			this.quest.player.DecrAttack (2);
			this.quest.OpenScreen (TQSceneKinds.q1s3_prison_inside);
			break;
		case TQActionKinds.Q1S2A_StealKey:
			this.quest.player.AddFind (TQFindKinds.Key);
			this.quest.OpenScreen (TQSceneKinds.q1s5_prison_outside);
			break;
		case TQActionKinds.Q1S2A_AttackSword:
			this.quest.player.AddFind (TQFindKinds.Key);
			this.quest.OpenScreen (TQSceneKinds.q1s5_prison_outside);
			break;
		case TQActionKinds.Q1S2A_AttackNoSword:
			this.quest.player.Hurt (1);
			this.quest.player.ClearInv ();
			this.quest.OpenScreen (TQSceneKinds.q1s3_prison_inside);
			break;
		case TQActionKinds.Q1S2A_AttackNoSwordNoHealth:
			this.quest.player.Hurt (1);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		}
	}

	public override List<TQActionKinds> GetActions ()
	{
		List<TQActionKinds> actions = new List<TQActionKinds> ();

		if (this.quest.player.IsFind (TQFindKinds.HealthPotion)) {
			actions.Add (TQActionKinds.Q1S2A_DrinkPotion);
		}
		actions.Add (TQActionKinds.Q1S2A_AskGuard);
		actions.Add (TQActionKinds.Q1S2A_StealKey);
		// The sword branch comes before the health checks; without a sword, health above 1 lets
		// the player survive the 1 damage.
		if (this.quest.player.IsFind (TQFindKinds.Sword)) {
			actions.Add (TQActionKinds.Q1S2A_AttackSword);
		} else if (quest.player.props.health > 1) {
			actions.Add (TQActionKinds.Q1S2A_AttackNoSword);
		} else {
			actions.Add (TQActionKinds.Q1S2A_AttackNoSwordNoHealth);
		}
		return actions;
	}
}
