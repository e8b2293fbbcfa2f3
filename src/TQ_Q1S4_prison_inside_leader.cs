/*
 * Leader scene: the player must first ask who the leader is and can then go back to the cell
 * corner or attack. Attacking while holding the stone sets the "WithGriblers" flag before the
 * tunnel.
 */
using System.Collections.Generic;

public class TQ_Q1S4_prison_inside_leader: TQScene
{
	private bool isAsked;

	public TQ_Q1S4_prison_inside_leader ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
		this.sceneType = TQSceneTypes.action;
        chapterNum = "IV";
        // Fields are set before base.Initialize here; either order works, since Reset reads
        // neither of them.
        base.Initialize(quest);
	}

	public override void Reset()
	{
		this.isAsked = false;
		base.Reset ();
	}

	public override TQLocalStrings GetDescrition()
	{
		return TQLocalStrings.Q1S4_Description;
	}

	public override TQLocalStrings GetName()
	{
		return TQLocalStrings.Q1S4_Name;
	}

	public override List<TQActionKinds> GetActions() {
		List<TQActionKinds> rez = new List<TQActionKinds> ();
		if (this.isAsked) {
			rez.Add (TQActionKinds.Q1S4A_GoToCorner);
			// The stone check comes before the health checks; without a stone, health above 1
			// survives the 1 damage and reaches the tunnel, and health 1 leads to death.
			if (this.quest.player.IsFind (TQFindKinds.Stone)) {
				rez.Add (TQActionKinds.Q1S4A_AttackWithStone);
			} else if (this.quest.player.props.health > 1) {
				rez.Add (TQActionKinds.Q1S4A_Attack);
			} else {
				rez.Add (TQActionKinds.Q1S4A_Attack_LowHealth);
			}
		} else {
			rez.Add (TQActionKinds.Q1S4A_AskWhoAreYou);
		}
		return rez;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		switch (action) 
		{
		case TQActionKinds.Q1S4A_GoToCorner:
			this.quest.OpenScreen (TQSceneKinds.q1s3_prison_inside);
			break;
		case TQActionKinds.Q1S4A_AttackWithStone:
			this.quest.attributes.AddAttr ("WithGriblers", true);
			this.quest.OpenScreen (TQSceneKinds.q1s6_tonnel);
			break;
		case TQActionKinds.Q1S4A_Attack:
			this.quest.player.Hurt (1);
			// Leaves WithGriblers untouched, so the tunnel reads whatever value it already holds,
			// which is false if it was never set.
			this.quest.OpenScreen (TQSceneKinds.q1s6_tonnel);
			break;
		case TQActionKinds.Q1S4A_Attack_LowHealth:
			this.quest.player.Hurt (1);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S4A_AskWhoAreYou:
			this.isAsked = true;
			this.quest.UpdateCurScenePars ();
			break;		
		}
	}
}
