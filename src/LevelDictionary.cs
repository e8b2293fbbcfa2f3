/*
 * Builds the fixed table of 34 levels when constructed and serves them by number. Entry i holds
 * Level number i with the setup and goal classes numbered i+1 and dialog i from DialogManager.
 * GetLevel looks an entry up by index, and GetNextLevel steps from a level's num to the following
 * entry. Both return null past the last entry, which marks the end of the sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelDictionary : MonoBehaviour
{
    /// <summary>
    /// Each entry's position in the list equals its num, which GetNextLevel relies on when it adds
    /// one to num.
    /// </summary>
    private List<Level> levels;
    /// <summary>
    /// DialogManager.Instance is used while the list is built, so it must already be available when
    /// this object is constructed. Each Level gets fresh setup and goal objects, so its progress
    /// lives in these instances.
    /// </summary>
    public LevelDictionary()
    {
        levels = new List<Level>();
        // Level numbers start at zero while the class names start at one: num 0 uses Level1Setup,
        // Level1Target and dialog 0. A new level must be appended with the next num, so that its
        // index matches its num.
        levels.Add(new Level(0, new Level1Setup(),new Level1Target(),DialogManager.Instance.GetDialog(0)));
        levels.Add(new Level(1,new Level2Setup(), new Level2Target(),DialogManager.Instance.GetDialog(1)));
        levels.Add(new Level(2,new Level3Setup(), new Level3Target(),DialogManager.Instance.GetDialog(2)));
        levels.Add(new Level(3,new Level4Setup(), new Level4Target(),DialogManager.Instance.GetDialog(3)));
        levels.Add(new Level(4,new Level5Setup(), new Level5Target(),DialogManager.Instance.GetDialog(4)));
        levels.Add(new Level(5 ,new Level6Setup(), new Level6Target(),DialogManager.Instance.GetDialog(5)));
        levels.Add(new Level(6 ,new Level7Setup(), new Level7Target(),DialogManager.Instance.GetDialog(6)));
        levels.Add(new Level(7 ,new Level8Setup(), new Level8Target(),DialogManager.Instance.GetDialog(7)));
        levels.Add(new Level(8 ,new Level9Setup(), new Level9Target(), DialogManager.Instance.GetDialog(8)));
        levels.Add(new Level(9,new Level10Setup(), new Level10Target(), DialogManager.Instance.GetDialog(9)));
        levels.Add(new Level(10,new Level11Setup(), new Level11Target(), DialogManager.Instance.GetDialog(10)));
        levels.Add(new Level(11,new Level12Setup(), new Level12Target(), DialogManager.Instance.GetDialog(11)));
        levels.Add(new Level(12, new Level13Setup(), new Level13Target(), DialogManager.Instance.GetDialog(12)));
        levels.Add(new Level(13, new Level14Setup(), new Level14Target(), DialogManager.Instance.GetDialog(13)));
        levels.Add(new Level(14, new Level15Setup(), new Level15Target(), DialogManager.Instance.GetDialog(14)));
        levels.Add(new Level(15, new Level16Setup(), new Level16Target(), DialogManager.Instance.GetDialog(15)));
        levels.Add(new Level(16, new Level17Setup(), new Level17Target(), DialogManager.Instance.GetDialog(16)));
        levels.Add(new Level(17, new Level18Setup(), new Level18Target(), DialogManager.Instance.GetDialog(17)));
        levels.Add(new Level(18, new Level19Setup(), new Level19Target(), DialogManager.Instance.GetDialog(18)));
        levels.Add(new Level(19, new Level20Setup(), new Level20Target(), DialogManager.Instance.GetDialog(19)));
        levels.Add(new Level(20, new Level21Setup(), new Level21Target(), DialogManager.Instance.GetDialog(20)));
        levels.Add(new Level(21, new Level22Setup(), new Level22Target(), DialogManager.Instance.GetDialog(21)));
        levels.Add(new Level(22, new Level23Setup(), new Level23Target(), DialogManager.Instance.GetDialog(22)));
        levels.Add(new Level(23, new Level24Setup(), new Level24Target(), DialogManager.Instance.GetDialog(23)));
        levels.Add(new Level(24, new Level25Setup(), new Level25Target(), DialogManager.Instance.GetDialog(24)));
        levels.Add(new Level(25, new Level26Setup(), new Level26Target(), DialogManager.Instance.GetDialog(25)));
        levels.Add(new Level(26, new Level27Setup(), new Level27Target(), DialogManager.Instance.GetDialog(26)));
        levels.Add(new Level(27, new Level28Setup(), new Level28Target(), DialogManager.Instance.GetDialog(27)));
        levels.Add(new Level(28, new Level29Setup(), new Level29Target(), DialogManager.Instance.GetDialog(28)));
        levels.Add(new Level(29, new Level30Setup(), new Level30Target(), DialogManager.Instance.GetDialog(29)));
        levels.Add(new Level(30, new Level31Setup(), new Level31Target(), DialogManager.Instance.GetDialog(30)));
        levels.Add(new Level(31, new Level32Setup(), new Level32Target(), DialogManager.Instance.GetDialog(31)));
        levels.Add(new Level(32, new Level33Setup(), new Level33Target(), DialogManager.Instance.GetDialog(32)));
        levels.Add(new Level(33, new Level34Setup(), new Level34Target(), DialogManager.Instance.GetDialog(33)));
    }

    /// <summary>
    /// For example, level 34 on a 34-entry list returns null. A negative value passes the check and
    /// makes the list indexer throw ArgumentOutOfRangeException.
    /// </summary>
    public Level GetLevel(int level)
    {
        if (level < levels.Count)
        {
            return levels[level];
        }
        return null;
    }

    /// <summary>
    /// For the last entry, num 33 becomes 34 and GetLevel returns null, meaning there is no next
    /// level. The argument must not be null.
    /// </summary>
    public Level GetNextLevel(Level level)
    {
        int i = level.num + 1;
        return GetLevel(i);
    }
}
