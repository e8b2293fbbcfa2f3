/*
 * Opening interlude scene that offers a single action and moves straight to the torture scene
 * whatever action arrives.
 */
using System.Collections.Generic;
public class TQ_Q1S0_intro : TQScene
{
    public TQ_Q1S0_intro ()
	{
	}

	public override void Initialize(TQQuest quest)
	{
        base.Initialize (quest);
        sceneType = TQSceneTypes.interlude;
        chapterNum = "I";
	}

	public override TQLocalStrings GetDescrition()
	{
		return TQLocalStrings.Q1S0_Descr;
	}

	public override TQLocalStrings GetName()
	{
        return TQLocalStrings.Q1S0_Name;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		base.ProcessAction (action);
		// The action value is ignored, so any choice advances.
		this.quest.OpenScreen (TQSceneKinds.q1s1_torture);
	}

	public override List<TQActionKinds> GetActions()
	{
        return new List<TQActionKinds>
        {
            TQActionKinds.Interlude_Run
        };
    }
    public override string GetTitle()
    {
        // The title is replaced by the prologue string, so chapterNum "I" is not shown.
        return LSMTQ.S(TQLocalStrings.prologue);
    }
}
