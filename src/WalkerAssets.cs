/*
 * Holds one main sprite and returns it for every walker state; Initialize does nothing.
 */
using UnityEngine;

public class WalkerAssets : MonoBehaviour
{
	[SerializeField]
	private Sprite imageMain;

	public WalkerAssets()
		: base()
	{
	}

	public void Initialize()
	{
	}

	public Sprite GetImage(WalkerStates state)
	{
		return imageMain;
	}
}
