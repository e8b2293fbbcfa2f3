/*
 * A named set of boolean flags that scenes share through the quest, such as "WithGriblers" and
 * "IsAnswerRight".
 */
using System.Collections.Generic;
using UnityEngine;

public class TQQuestAttributes
{
	public IDictionary<string, bool> attributesBool;

	public TQQuestAttributes ()
	{
		this.attributesBool = new Dictionary<string, bool> ();
	}

	public void Clear()
	{
		this.attributesBool.Clear ();
	}

	public void AddAttr(string attr, bool value)
	{
		// Overwrites an existing key, because Add would throw on a duplicate.
		if (attributesBool.ContainsKey (attr)) {
			this.attributesBool [attr] = value;
		} else {
			this.attributesBool.Add (attr, value);
		}
	}

	public void DelAttr(string attr)
	{
		this.attributesBool.Remove (attr);
	}

	public bool IsAttr(string attr)
	{
		// A missing key reads as false, so a flag that was never set and one set to false look the
		// same to callers.
		if (this.attributesBool.ContainsKey (attr)) {
			return this.attributesBool [attr];
		} else {
			return false;
		}
	}
}
