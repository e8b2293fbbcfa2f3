/*
 * Bookworm scene with three stages: at first the player may ask for the crystal, drink a potion,
 * or take a hostage with the sword; after asking, agree to riddles or attack; after agreeing, pick
 * one of three answers. Only the WisdomOfAncestors answer sets "IsAnswerRight" and opens the final
 * scene. Attacking, the hostage attempt and the other two answers lead to death.
 */
using System.Collections.Generic;

public class TQ_Q1S7_bookworm: TQScene
{
	private bool isFirst;
	private bool isAsk;
	private bool isRiddle;
	
	public TQ_Q1S7_bookworm ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
		this.sceneType = TQSceneTypes.action;
        chapterNum = "VII";
        base.Initialize(quest);
	}

	public override void Reset()
	{
		this.isFirst = true;
		this.isAsk = false;
		this.isRiddle = false;
		base.Reset ();
	}

	public override TQLocalStrings GetDescrition()
	{
		// Checked in order: first-visit text, then the asked stage, then the riddles, else the
		// usual text, which shows after a potion is drunk before anything is asked.
		if (isFirst) {
			return TQLocalStrings.Q1S7_Descr_IsFirst;
		} else if (isAsk && !isRiddle) {
			return TQLocalStrings.Q1S7_Descr_Ask;
		} else if (isRiddle) {
			return TQLocalStrings.Q1S7_Descr_Riddle;
		} else {
			return TQLocalStrings.Q1S7_Descr_Usual;
		}
	}

	public override TQLocalStrings GetName()
	{
		return TQLocalStrings.Q1S7_Name;
	}

	public override List<TQActionKinds> GetActions() {
		List<TQActionKinds> rez = new List<TQActionKinds> ();

		// isRiddle is only set after isAsk, so exactly one of these three groups is offered at a
		// time.
		if (!isAsk && !isRiddle) {
			rez.Add (TQActionKinds.Q1S7A_AskForCrystal);
			if (this.quest.player.IsFind (TQFindKinds.HealthPotion)) {
				rez.Add (TQActionKinds.Q1S7A_DrinkPotion);
			}
			if (this.quest.player.IsFind (TQFindKinds.Sword)) {
				rez.Add (TQActionKinds.Q1S7A_TakeHostageWithSword);
			}
		}
		if (isAsk && !isRiddle) {
			rez.Add (TQActionKinds.Q1S7A_AgreeToRiddles);
			rez.Add (TQActionKinds.Q1S7A_AttackOnAsk);
		}
		if (isRiddle) {
			rez.Add (TQActionKinds.Q1S7A_Answer_WisdomOfAncestors);
			rez.Add(TQActionKinds.Q1S7A_Answer_Fruits);
			rez.Add(TQActionKinds.Q1S7A_Answer_Attires);
		}

		return rez;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		// Cleared before the switch, so any choice leaves the first-visit text behind.
		this.isFirst = false;
		switch (action) {
		case TQActionKinds.Q1S7A_AskForCrystal:
			this.isAsk = true;
			this.quest.UpdateCurScene ();
			break;
		case TQActionKinds.Q1S7A_DrinkPotion:
			this.quest.player.Cure (1);
			this.quest.player.DelFind (TQFindKinds.HealthPotion);
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S7A_AttackOnAsk:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S7A_TakeHostageWithSword:
			this.quest.player.Hurt (3);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S7A_AgreeToRiddles:
			this.isRiddle = true;
			this.quest.UpdateCurScene ();
			break;
		case TQActionKinds.Q1S7A_Answer_WisdomOfAncestors:
			this.quest.attributes.AddAttr ("IsAnswerRight", true);
			this.quest.OpenScreen (TQSceneKinds.q1s8_final);
			break;
		case TQActionKinds.Q1S7A_Answer_Fruits:
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S7A_Answer_Attires:
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		}
		// Runs after the switch, even when the scene has already changed; the base method does
		// nothing.
		base.ProcessAction (action);
	}
}
