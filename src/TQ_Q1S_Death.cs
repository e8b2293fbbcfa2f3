/*
 * Death scene that counts how often it is opened and, from the third death on, adds a skip option
 * next to restarting. Next restarts the whole quest. Any other action removes two items from the
 * scout's inventory held by TrollsManager, adds a pearl to it, and then finishes the quest.
 */
using System.Collections.Generic;

public class TQ_Q1S_Death: TQScene {

    /// <summary>
    /// Reset does not touch this, so the count survives StartQuest restarts and keeps growing: the
    /// first and second deaths offer only Next, and the third also offers Skip.
    /// </summary>
    int deathCount = 0;
    int deathCountMax = 3;

    public TQ_Q1S_Death (){
	}

	public override void Initialize(TQQuest quest)
	{
		this.sceneType = TQSceneTypes.action;
        this.chapterNum = "VIII";
        base.Initialize(quest);
	}

    public override string GetTitle()
    {
        // This override replaces the chapter title, so chapterNum "VIII" is never shown.
        return LSMTQ.S(TQLocalStrings.Q1SDeath_title);
    }

    public override void Open()
    {
        deathCount++;
        base.Open();
    }

    public override void Reset()
	{
		base.Reset ();
	}

	public override TQLocalStrings GetDescrition()
	{
        if (deathCount >= deathCountMax)
        {
            return TQLocalStrings.Q1SDeath_Description_Skip;
        }
        else
        {
            return TQLocalStrings.Q1SDeath_Description;
        }
    }

	public override TQLocalStrings GetName()
	{
		return TQLocalStrings.Q1SDeath_name;
	}

    public override List<TQActionKinds> GetActions() {
		List<TQActionKinds> rez = new List<TQActionKinds> ();
		rez.Add (TQActionKinds.Q1SDeathA_Next);
        
        if(deathCount>=deathCountMax)
        {
            rez.Add (TQActionKinds.Q1SDeathA_Skip);
        }
        
		return rez;
	}

	public override void ProcessAction(TQActionKinds action)
	{
		if (action == TQActionKinds.Q1SDeathA_Next) {
			this.quest.StartQuest ();
		} else {
            TrollsManager.Instance.scout.inventory.DeleteFind(FindKinds.InkOfEternity);
            TrollsManager.Instance.scout.inventory.DeleteFind(FindKinds.Book);
            TrollsManager.Instance.scout.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.Pearl));
            this.quest.FinishQuest();
		}
    }
    
}
