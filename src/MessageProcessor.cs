/*
 * Queues message types first in, first out; Initialize must run before any other call, as it
 * creates the queue.
 */
using UnityEngine;
using System.Collections.Generic;

public class MessageProcessor : MonoBehaviour  {
	
	private Queue<MessageTypes> messages;

	public void Initialize()
	{
		messages = new Queue<MessageTypes>();
	}

	public void Add(MessageTypes type)
	{
		messages.Enqueue(type);
	}

	public MessageTypes GetMessage()
	{
		// An empty queue yields NONE instead of throwing.
		if (IsMessage()) return messages.Dequeue();
		return MessageTypes.NONE;
	}

	public bool IsMessage()
	{
		return messages.Count > 0;
	}

	public void Clear()
	{
		messages.Clear();
	}
}
