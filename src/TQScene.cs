/*
 * Base for quest scenes: the quest calls Initialize on each reset, Open on entry and ProcessAction
 * on each choice, and the getters supply the name, description, title and actions.
 */
using System.Collections.Generic;

public class TQScene
{
	protected TQQuest quest;
	public TQSceneTypes sceneType;
	protected string chapterNum;

	public TQScene()
	{
	}

	public virtual void Initialize(TQQuest quest)
	{
		this.quest = quest;
		// Subclasses put their per-playthrough flags in Reset, so this call clears them on every
		// quest restart.
		this.Reset ();
	}

	public virtual void Reset()
	{
	}

	public virtual void Open()
	{
	}

	public virtual List<TQActionKinds> GetActions()
	{
		return null;
	}

	public virtual TQLocalStrings GetDescrition()
	{
        return TQLocalStrings.Q1S0_A1_Run;
    }

    public virtual TQLocalStrings GetName()
    {
            return TQLocalStrings.Q1S0_A1_Run;
    }

    public virtual void ProcessAction(TQActionKinds action)
	{
        
    }

    public virtual string GetTitle()
    {
        // The localized chapter word followed by chapterNum, which subclasses set in Initialize,
        // for example "III".
        return LSMTQ.S(TQLocalStrings.chapter) + chapterNum;        
    }
}
