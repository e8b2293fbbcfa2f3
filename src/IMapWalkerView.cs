/*
 * Abstract base for walker view components, with an empty Initialize hook for subclasses.
 */
using UnityEngine;

public abstract class IMapWalkerView : MonoBehaviour
{
	protected IMapWalkerView()
		: base()
	{
	}

	public virtual void Initialize()
	{
	}
}
