/*
 * Single text label whose Setup writes the given string; Initialize does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrollPanelTrollProperty : MonoBehaviour
{
	[SerializeField]
	private Text text;

	public TrollPanelTrollProperty()
		: base()
	{
	}

	public void Initialize()
	{
	}

	public void Setup(string value)
	{
		text.text = value;
	}
}
