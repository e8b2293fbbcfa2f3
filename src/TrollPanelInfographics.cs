/*
 * Status icons for one troll. Initialize stores the troll and resets every icon, then each
 * UpdateView switches the web, poison, web-runner and frozen icons from the troll's current state.
 */
using UnityEngine;

public class TrollPanelInfographics : MonoBehaviour
{
	private ITroll troll;

	[SerializeField]
	private TrollInfographicImage torch;

	[SerializeField]
	private TrollInfographicImage web;

	[SerializeField]
	private TrollInfographicImage poison;

	[SerializeField]
	private TrollInfographicImage antiWeb;

	[SerializeField]
	private TrollInfographicImage ice;

	public TrollPanelInfographics()
		: base()
	{
	}

	public void Initialize(ITroll troll)
	{
		this.troll = troll;
		torch.Initialize();
		web.Initialize();
		poison.Initialize();
		antiWeb.Initialize();
		ice.Initialize();
	}

	public void UpdateView()
	{
		UpdateTorch();
		UpdateWeb();
		UpdatePoison();
		UpdateAntiWeb();
		UpdateIce();
	}

	/// <summary>
	/// The torch icon is switched off whatever the troll's state.
	/// </summary>
	private void UpdateTorch()
	{
		torch.Switch(false);
	}

	private void UpdateWeb()
	{
		web.Switch(troll.parameters.isWeb);
	}

	private void UpdatePoison()
	{
		poison.Switch(troll.parameters.isPoisoned);
	}

	/// <summary>
	/// Reads the web-runner state from the troll itself rather than from its parameters.
	/// </summary>
	private void UpdateAntiWeb()
	{
		antiWeb.Switch(troll.IsWebRunner());
	}

	private void UpdateIce()
	{
		ice.Switch(troll.parameters.isFrozen);
	}
}
