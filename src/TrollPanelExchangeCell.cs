/*
 * Clickable slot that, on mouse release, passes its configured cell index to the exchange panel.
 */
using UnityEngine;

public class TrollPanelExchangeCell : MonoBehaviour
{
	[SerializeField]
	private int numCell;

	[SerializeField]
	private TrollPanelExchange exchange;

	public TrollPanelExchangeCell()
		: base()
	{
	}

	public void OnMouseUp()
	{
		exchange.OnSelectCell(numCell);
	}
}
