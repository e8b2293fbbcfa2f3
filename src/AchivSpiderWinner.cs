/*
 * Awards the SpiderWinner achievement when the snow spider is beaten on level 9 or 10; a win on
 * any other level number is ignored.
 */
using UnityEngine;

public class AchivSpiderWinner : IAchiv
{

    public AchivSpiderWinner()
    {
        kind = AchivKinds.SpiderWinner;
    }
    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.SnowSpiderIsWinned)
        {
            if(LevelManager.Instance.curLevel.num==9||LevelManager.Instance.curLevel.num==10)
            {
                Achived();
            }
        }
    }
  
}
