/*
 * Shows a troll's bag fill as "finds/capacity" text, and Initialize must set the troll before
 * UpdateView runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrollPanelBagIndicator : MonoBehaviour
{
	[SerializeField]
	private Text text;

	private ITroll troll;

	public TrollPanelBagIndicator()
		: base()
	{
	}

	public void Initialize(ITroll troll)
	{
		this.troll = troll;
	}

	public void UpdateView()
	{
		text.text = $"{troll.inventory.GetFindsCount()}/{GetMaxSize()}";
	}

	/// <summary>
	/// Capacity never shows below 6: an inventory size of 4 displays 6, and a size of 8 displays 8.
	/// </summary>
	private int GetMaxSize()
	{
		if (troll.GetInvSize() > 6)
		{
			return troll.GetInvSize();
		}
		return 6;
	}
}
