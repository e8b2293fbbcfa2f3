/*
 * Base class whose overridable Do does nothing unless a subclass overrides it.
 */
using UnityEngine;

public class IMessageScript {
	
	public virtual void Do()
	{

	}
}
