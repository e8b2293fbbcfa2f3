/*
 * Ordered list of dialog messages read one at a time by GetNextMessage; Reset rewinds to the start
 * and resets each message.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneDialog {
	private List<SceneDialogMessage> messages;
	private int curMessage;

	public SceneDialog()
	{
		messages = new List<SceneDialogMessage>();
	}

	public void AddMessage(SceneDialogMessage message)
	{
		messages.Add(message);
	}

	/// <summary>
	/// curMessage is one ahead of the index. With two messages, calls return the first, then the
	/// second, then null.
	/// </summary>
	public SceneDialogMessage GetNextMessage()
	{
		curMessage++;
		if (IsNextMessage())
			return GetMessage();
		return null;
	}

	public void Reset()
	{
		curMessage = 0;
		for (int i = 0; i < messages.Count; i++)
		{
			messages[i].Reset();
		}
	}

	private bool IsNextMessage()
	{
		return curMessage <= messages.Count;
	}

	private SceneDialogMessage GetMessage()
	{
		return messages[curMessage - 1];
	}
}
