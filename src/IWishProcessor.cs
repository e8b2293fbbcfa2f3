/*
 * Base component that keeps the troll handed to Initialize for its subclasses to use.
 */
using UnityEngine;

public abstract class IWishProcessor : MonoBehaviour
{
	protected ITroll troll;

	public void Initialize(ITroll troll)
	{
		this.troll = troll;
	}
}
