/*
 * Maps each find kind to a record holding its localized name key, and the constructor fills the
 * whole table. GetFind indexes the table directly, so an unregistered kind throws
 * KeyNotFoundException, and repeated calls for one kind return the same instance.
 * TQPlayerInv.ToString uses this table to turn the kinds it stores into display names.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TQFindsDictionary
{
    System.Collections.Generic.IDictionary<TQFindKinds, TQsFind> dictionary;

    public TQFindsDictionary()
    {
        dictionary = new Dictionary<TQFindKinds, TQsFind>();
        dictionary.Add(TQFindKinds.HealthPotion, new TQsFind(TQFindKinds.HealthPotion, TQLocalStrings.Finds_HealthPotion));
        dictionary.Add(TQFindKinds.Stone, new TQsFind(TQFindKinds.Stone, TQLocalStrings.Finds_Stone));
        dictionary.Add(TQFindKinds.Sword, new TQsFind(TQFindKinds.Sword, TQLocalStrings.Finds_Sword));
        dictionary.Add(TQFindKinds.Key, new TQsFind(TQFindKinds.Key, TQLocalStrings.Finds_Key));
        dictionary.Add(TQFindKinds.Acorn, new TQsFind(TQFindKinds.Acorn, TQLocalStrings.Finds_Acorn));

        dictionary.Add(TQFindKinds.Ink, new TQsFind(TQFindKinds.Ink, TQLocalStrings.Finds_Ink));
    }

    public TQsFind GetFind(TQFindKinds kind)
    {
        return dictionary[kind];
    }
}

/// <summary>
/// Public mutable fields. The constructor copies its two arguments without checks.
/// </summary>
public class TQsFind
{
    public TQFindKinds kind;
    public TQLocalStrings name;

    public TQsFind(TQFindKinds kind, TQLocalStrings name)
    {
        this.kind = kind;
        this.name = name;
    }
}
