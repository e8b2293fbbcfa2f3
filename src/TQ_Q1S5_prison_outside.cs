/*
 * Courtyard scene outside the cell: looking around finds an acorn and unlocks the tunnel route,
 * giving the acorn feeds the gribler, and asking for a fight after that opens the prison. The
 * guard-attack action depends on isPrisonOpened. When the prison is open it leads to the tunnel
 * with the griblers; when it is closed it costs the whole inventory and 1 health and sends the
 * player back inside or to death.
 */
using System.Collections.Generic;

public class TQ_Q1S5_prison_outside: TQScene
{
	private bool isLooked;
	private bool isPrisonOpened;
	private bool isGriblerFull;

	public TQ_Q1S5_prison_outside ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
        this.sceneType = TQSceneTypes.action;
        chapterNum = "V";
        base.Initialize(quest);
	}

	public override void Reset()
	{
		this.isLooked = false;
		this.isPrisonOpened = false;
		this.isGriblerFull = false;
		base.Reset ();
	}

	public override TQLocalStrings GetDescrition()
	{
		if (this.isPrisonOpened) {
			return TQLocalStrings.Q1S5_DescriptionOnRiot;
		} else {
			return TQLocalStrings.Q1S5_Description;
		}
	}

	public override TQLocalStrings GetName()
	{
		return TQLocalStrings.Q1S5_Name;
	}

	public override List<TQActionKinds> GetActions() {
		List<TQActionKinds> rez = new List<TQActionKinds> ();
		if (!this.isLooked) {
			rez.Add (TQActionKinds.Q1S5A_LookAround);
		} else {
			rez.Add (TQActionKinds.Q1S5A_GoToTonnel);
		}

		// Before the prison opens, GiveAcorn takes the place of TalkWithGribler while the acorn is
		// held; once the gribler is fed, neither is shown and AskForFight appears instead.
		if (!this.isPrisonOpened) {
			if (this.quest.player.IsFind (TQFindKinds.Acorn)) {
				rez.Add (TQActionKinds.Q1S5A_GiveAcorn);
			} else if (!this.isGriblerFull) {
				rez.Add (TQActionKinds.Q1S5A_TalkWithGribler);
			}
		}
			
		if (this.isGriblerFull && !this.isPrisonOpened) {
			rez.Add (TQActionKinds.Q1S5A_AskForFight);
		}

		if (this.isPrisonOpened) {
			rez.Add (TQActionKinds.Q1S5A_AttackGuardPrisonOpen);
		} else {
			rez.Add (TQActionKinds.Q1S5A_AttackGuardPrisonClosed);
		}

		return rez;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		switch (action) {
		case TQActionKinds.Q1S5A_LookAround:
			this.isLooked = true;
			this.quest.player.AddFind (TQFindKinds.Acorn);
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S5A_GoToTonnel:
			// Stores false explicitly, so a true left by an earlier route does not carry into this
			// tunnel visit.
			this.quest.attributes.AddAttr ("WithGriblers", false);
			this.quest.OpenScreen (TQSceneKinds.q1s6_tonnel);
			break;
		case TQActionKinds.Q1S5A_GiveAcorn:
            this.isGriblerFull = true;
            this.quest.player.DelFind (TQFindKinds.Acorn);
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S5A_TalkWithGribler:
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S5A_AskForFight:
			this.isPrisonOpened = true;
			this.quest.UpdateCurScene();
			break;
		case TQActionKinds.Q1S5A_AttackGuardPrisonOpen:
                this.quest.attributes.AddAttr("WithGriblers", true);
                this.quest.OpenScreen(TQSceneKinds.q1s6_tonnel);
            break;
		case TQActionKinds.Q1S5A_AttackGuardPrisonClosed:
			// The inventory is cleared before the damage, so even a player who survives goes back
			// to the cell with nothing, key included.
			this.quest.player.ClearInv ();
			this.quest.player.Hurt (1);
			if (this.quest.player.IsAlive ()) {
				this.quest.OpenScreen (TQSceneKinds.q1s3_prison_inside);
			} else {
				this.quest.OpenScreen (TQSceneKinds.q1s_death);
			}
			break;		
		}
	}
}
