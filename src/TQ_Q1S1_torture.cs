/*
 * Starting action scene: the player can look around for a health potion, drink it, cry out or wait
 * for the slugs to leave, then ask, follow, or trade the potion for a sword. GetActions rebuilds
 * the choice list from the two flags, the inventory and current health, and ProcessAction changes
 * those and then either refreshes the view or opens another scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class TQ_Q1S1_torture: TQScene
{
	/// <summary>
	/// Stays true until Wait is chosen; it picks the description and which group of actions
	/// GetActions offers.
	/// </summary>
	private bool isSlugsHere;
	private bool isLooking;
	
	public TQ_Q1S1_torture ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
        base.Initialize(quest);
        sceneType = TQSceneTypes.action;
        chapterNum = "II";
	}
		
	public override void Reset()
	{
		this.isSlugsHere = true;
		this.isLooking = false;
	}

	public override TQLocalStrings GetDescrition()
	{
		if (isSlugsHere) {
			return TQLocalStrings.Q1S1_Descr_Slugs;
		} else {
			return TQLocalStrings.Q1S1_Descr_NoSlugs;
		}
	}

	public override TQLocalStrings GetName ()
	{
        return TQLocalStrings.Q1S1_Name;
	}

	public override void ProcessAction (TQActionKinds action)
	{
		switch (action) {
		case TQActionKinds.Q1S1A1_LookAround:
			this.isLooking = true;
			this.quest.player.AddFind (TQFindKinds.HealthPotion);
			this.quest.UpdateCurScenePars();
			break;
		case TQActionKinds.Q1S1A2_Cry:
			this.quest.player.Hurt (1);
			this.quest.player.ClearInv ();
			this.quest.OpenScreen (TQSceneKinds.q1s3_prison_inside);
			break;
		case TQActionKinds.Q1S1A2_Cry_NoHealth:
			this.quest.player.Hurt (1);
			this.quest.OpenScreen (TQSceneKinds.q1s_death);
			break;
		case TQActionKinds.Q1S1A3_Ask:
			this.quest.OpenScreen (TQSceneKinds.q1s2_guard);
			break;
		case TQActionKinds.Q1S1A4_GivePotion:
			this.quest.player.DelFind (TQFindKinds.HealthPotion);
			this.quest.player.AddFind (TQFindKinds.Sword);
			// Assigned directly rather than through IncrAttack; the value 2 is below attackMax.
			this.quest.player.props.attack = 2;
			this.quest.OpenScreen (TQSceneKinds.q1s2_guard);
			break;
		case TQActionKinds.Q1S1A5_FollowSlugs:
			this.quest.OpenScreen (TQSceneKinds.q1s2_guard);
			break;
		case TQActionKinds.Q1S1A6_DrinkPotion:
			this.quest.player.Cure (1);
			this.quest.player.DelFind (TQFindKinds.HealthPotion);
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S1A0_Wait:
			this.isSlugsHere = false;
			this.quest.UpdateCurScene();
			break;
		}
	}

	public override List<TQActionKinds> GetActions ()
	{
		List<TQActionKinds> actions = new List<TQActionKinds> ();

		if (!isLooking) {
			actions.Add (TQActionKinds.Q1S1A1_LookAround);
		}
		// Drinking is offered in both slug states for as long as the potion is held.
		if (this.quest.player.IsFind (TQFindKinds.HealthPotion)) {
			actions.Add (TQActionKinds.Q1S1A6_DrinkPotion);
		}
		if (this.isSlugsHere) {
			// The starting player has health 1, so crying leads to death unless the potion is
			// drunk first: health goes from 1 to 2, the cry brings it back to 1, and the player
			// goes to prison.
			if (quest.player.props.health > 1) {
				actions.Add (TQActionKinds.Q1S1A2_Cry);
			} else {
				actions.Add (TQActionKinds.Q1S1A2_Cry_NoHealth);
			}
			actions.Add (TQActionKinds.Q1S1A0_Wait);
		} else {
			actions.Add (TQActionKinds.Q1S1A3_Ask);
			actions.Add (TQActionKinds.Q1S1A5_FollowSlugs);
			if (this.quest.player.IsFind (TQFindKinds.HealthPotion)) {
				actions.Add (TQActionKinds.Q1S1A4_GivePotion);
			}
		}
		return actions;
	}
}
