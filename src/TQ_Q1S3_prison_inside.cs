/*
 * Cell scene: the player can look around for a stone, knock on the door at a cost of 1 health, and
 * question a cellmate about the place, then about escape and going to the leader. GetActions hides
 * each later question until the earlier one has been asked, and stops offering the look action
 * once it has been used.
 */
using System.Collections.Generic;
using UnityEngine;
public class TQ_Q1S3_prison_inside: TQScene
{
	/// <summary>
	/// isFirstAction selects the first-visit description until any action is taken.
	/// </summary>
	private bool isFirstAction;
	private bool isLooked;
	private bool isAskedAboutPlace;
	private bool isAskedAboutEscape;
	private bool isLeaderCorner;

	public TQ_Q1S3_prison_inside ()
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
		base.Reset ();
		this.isLooked = false;
		this.isAskedAboutPlace = false;
		this.isAskedAboutEscape = false;
		// Only Reset sets this back, on each quest restart; coming back from the leader scene
		// without a restart keeps the later description.
		this.isFirstAction = true;
	}

	public override TQLocalStrings GetDescrition()
	{
		if (isFirstAction) {
			return TQLocalStrings.Q1S3_Description;
		}
		return TQLocalStrings.Q1S3_DescriptionNotFirstAction;
	}

	public override TQLocalStrings GetName()
	{
		return TQLocalStrings.Q1S3_Name;
	}
		
	public override List<TQActionKinds> GetActions()
	{
		List<TQActionKinds> actions = new List<TQActionKinds> ();
		if (!this.isLooked) {
			actions.Add (TQActionKinds.Q1S3A_LookAround);
		}
		actions.Add (TQActionKinds.Q1S3A_Knoking);
		if (!this.isAskedAboutPlace) {
			actions.Add (TQActionKinds.Q1S3A_AskAboutPlace);
		} else
		{
			if (!this.isAskedAboutEscape)
			{
				actions.Add (TQActionKinds.Q1S3A_AskAboutEscape);
			}
			actions.Add (TQActionKinds.Q1S3A_AskGoToTheLeader);
		}
		return actions;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		// Cleared before the switch, so any action, even one that leaves the scene, switches the
		// description to the later text.
		this.isFirstAction = false;
		switch (action) {
		case TQActionKinds.Q1S3A_AskAboutEscape:
			this.isAskedAboutEscape = true;
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S3A_AskAboutPlace:
			this.isAskedAboutPlace = true;
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S3A_AskGoToTheLeader:
			this.quest.OpenScreen (TQSceneKinds.q1s4_prison_inside_leader);
			break;
		case TQActionKinds.Q1S3A_LookAround:
			this.isLooked = true;
			this.quest.player.AddFind (TQFindKinds.Stone);
			// Sets attack to 1 directly, overwriting any earlier value, such as a 0 left by the
			// guard's DecrAttack.
			this.quest.player.props.attack = 1;
			this.quest.UpdateCurScenePars ();
			break;
		case TQActionKinds.Q1S3A_Knoking:
			this.quest.player.Hurt (1);
			// At health 1 a knock drops it to 0 and opens the death scene; otherwise only the view
			// is refreshed.
			if (this.quest.player.IsAlive ()) {
				this.quest.UpdateCurScenePars ();
			} else {
				this.quest.OpenScreen (TQSceneKinds.q1s_death);
			}
			break;
		}
	}

}
