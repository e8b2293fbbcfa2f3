/*
 * Holds a one-entry table of player records, so GetSPlayer throws KeyNotFoundException for any
 * kind other than Scout. It also holds the player's inventory, which keeps find kinds in insertion
 * order and allows duplicates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TQPlayerDictionary
{
    System.Collections.Generic.IDictionary<TQPlayerKinds, TQsPlayer> dictionary;

    public TQPlayerDictionary()
    {
        dictionary = new Dictionary<TQPlayerKinds, TQsPlayer>();
        dictionary.Add(TQPlayerKinds.Scout, new TQsPlayer(TQLocalStrings.Griblers_Scout_Name));
    }

    public TQsPlayer GetSPlayer(TQPlayerKinds kind)
    {
        return dictionary[kind];
    }
}
public class TQPlayerInv
{
    System.Collections.Generic.List<TQFindKinds> finds;

    public TQPlayerInv()
    {
        finds = new List<TQFindKinds>();
    }

    public void AddFind(TQFindKinds find)
    {
        finds.Add(find);
    }

    /// <summary>
    /// Removes only the first occurrence: holding two potions, one call leaves one. A kind that is
    /// not held is ignored.
    /// </summary>
    public void DelFind(TQFindKinds find)
    {
        for (int i = 0; i < finds.Count; i++)
        {
            if (finds[i] == find)
            {
                finds.RemoveAt(i);
                break;
            }
        }
    }

    public bool IsFind(TQFindKinds find)
    {
        return finds.Contains(find);
    }

    public void Clear()
    {
        finds.Clear();
    }

    /// <summary>
    /// Resolves each stored kind through TQManager's finds table and LSMTQ. For example, holding
    /// Stone then Key gives the two names joined by a comma and a space. An empty list returns the
    /// Finds_Empty text instead.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder b = new System.Text.StringBuilder();

        for (int i = 0; i < finds.Count; i++)
        {
            if (i > 0) b.Append(", ");
            b.Append(LSMTQ.S(TQManager.Instance.findsDictionary.GetFind(finds[i]).name));
        }

        if (finds.Count == 0) return LSMTQ.S(TQLocalStrings.Finds_Empty);

        return b.ToString();
    }
}
