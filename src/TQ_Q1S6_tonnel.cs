/*
 * Tunnel scene with a web: the description and the actions depend on the "WithGriblers" attribute
 * and on whether the player holds a sword and a stone. Looking around gives a stone when none is
 * held. Only throwing the stone while holding the sword, with the griblers, leads on to the
 * bookworm; every other web action deals 3 damage and opens the death scene.
 */
using System.Collections.Generic;

public class TQ_Q1S6_tonnel: TQScene
{
	private bool isLooked;
	public TQ_Q1S6_tonnel ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
		this.sceneType = TQSceneTypes.action;
        chapterNum = "VI";
        base.Initialize(quest);
	}

	public override void Reset()
	{
		this.isLooked = false;
		base.Reset ();
	}

	public override TQLocalStrings GetDescrition()
	{
		if (this.quest.attributes.IsAttr ("WithGriblers")) {
			return TQLocalStrings.Q1S6_Description_WithGriblers;
		} else {
			return TQLocalStrings.Q1S6_Description_NoGriblers;
		}
	}

	public override TQLocalStrings GetName()
	{
		return TQLocalStrings.Q1S6_Name;
	}

	public override List<TQActionKinds> GetActions() {
		List<TQActionKinds> rez = new List<TQActionKinds> ();
		// Hidden once a stone is held, whether it was found here or picked up in the cell.
		if (!this.isLooked && !this.quest.player.IsFind (TQFindKinds.Stone)) {
			rez.Add (TQActionKinds.Q1S6A_LookAround);
		}
		// IsAttr treats a flag that was never set as false, so a player arriving by a route that
		// never set it gets the no-griblers actions.
		if (this.quest.attributes.IsAttr ("WithGriblers")) {
			rez.Add (TQActionKinds.Q1S6A_GoWebWithGriblers);
			// With the griblers, the winning throw needs both sword and stone; a stone without a
			// sword only offers the no-sword throw, which leads to death.
			if (this.quest.player.IsFind (TQFindKinds.Sword)) {
				if (this.quest.player.IsFind (TQFindKinds.Stone)) {
					rez.Add (TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblers);
				}
				rez.Add (TQActionKinds.Q1S6A_CutWebSwordWithGriblers);
			} else if (this.quest.player.IsFind (TQFindKinds.Stone)) {
				rez.Add (TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblersWithoutSword);
			}
		}
		else
		{
			rez.Add (TQActionKinds.Q1S6A_GoWebNoGriblers);
			if (this.quest.player.IsFind (TQFindKinds.Stone)) {
				rez.Add (TQActionKinds.Q1S6A_ThrowStoneToWebNoGriblers);
			}
			if (this.quest.player.IsFind (TQFindKinds.Sword)) {
				rez.Add (TQActionKinds.Q1S6A_CutWebSwordNoGriblers);
			}
		}
		return rez;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		switch (action) {
		case TQActionKinds.Q1S6A_LookAround:
			this.quest.player.AddFind (TQFindKinds.Stone);
			this.isLooked = true;
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S6A_GoWebWithGriblers:
			// Hurt(3) takes any health of at most healthMax down to 0.
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblers:
			// The stone is used up, while the sword stays in the inventory for the scenes that
			// follow.
			this.quest.player.DelFind (TQFindKinds.Stone);
			this.quest.OpenScreen (TQSceneKinds.q1s7_bookworm);
			break;
		case TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblersWithoutSword:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S6A_CutWebSwordWithGriblers:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S6A_GoWebNoGriblers:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S6A_ThrowStoneToWebNoGriblers:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S6A_CutWebSwordNoGriblers:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		}
	}
}
