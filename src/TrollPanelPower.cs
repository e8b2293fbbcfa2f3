/*
 * Draws a troll's power as a row of foot icons, refreshed from its current and base power on each
 * UpdateView.
 */
using UnityEngine;

public class TrollPanelPower : MonoBehaviour
{
	[Header("Elements")]
	[SerializeField]
	private SpriteRenderer[] foots;

	[Header("Spites")]
	[SerializeField]
	private Sprite spriteFull;

	[SerializeField]
	private Sprite spriteEmpty;

	private ITroll troll;

	public TrollPanelPower()
		: base()
	{
	}

	/// <summary>
	/// Slots below cur are full, slots below max are empty, and the rest are blank. With cur 2, max
	/// 4 and five slots the row reads full, full, empty, empty, blank.
	/// </summary>
	private void Setup(int cur, int max)
	{
		for (int i = 0; i < foots.Length; i++)
		{
			if (i < cur)
			{
				foots[i].sprite = spriteFull;
			}
			else if (i < max)
			{
				foots[i].sprite = spriteEmpty;
			}
			else
			{
				foots[i].sprite = null;
			}
		}
	}

	public void Initialize(ITroll troll)
	{
		this.troll = troll;
	}

	public void UpdateView()
	{
		Setup(troll.parameters.power, troll.parameters.powerBase);
	}
}
