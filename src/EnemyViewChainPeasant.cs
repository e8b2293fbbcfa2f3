/*
 * Chain marker for an enslaved peasant. It shows the master's troll type and lets the player free
 * the peasant through a confirmation dialog.
 */
using UnityEngine;

public class EnemyViewChainPeasant : EnemyViewChain 
{
	[SerializeField] Sprite sFinder;
	[SerializeField] Sprite sWarrior;
	[SerializeField] Sprite sScout;

	[SerializeField] SpriteRenderer masterImage;
	[SerializeField] Enemy enemy;

	public override void Show ()
	{
		UpdateImage ();
		base.Show ();
	}

	void UpdateImage()
	{
		if (enemy.properties.HasMaster()) {
			masterImage.sprite = GetSprite (enemy.properties.master.trollType);
		}
	}

	/// <summary>
	/// Any troll type not listed falls back to the finder sprite.
	/// </summary>
	Sprite GetSprite(TrollTypes troll)
	{
		switch (troll) {
		case TrollTypes.FINDER:
			return sFinder;
		case TrollTypes.SCOUT:
			return sScout;
		case TrollTypes.WARRIOR:
			return sWarrior;
		default:
			return sFinder;
		}
	}

	public void AskForFree()
	{
		ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_FreePeasant_h), LSM.S(LocalStrings.MESSAGE_FreePeasant_d), AfterFreeAskAccept, true);
	}

	/// <summary>
	/// Runs only when the dialog is accepted. The master is cleared after FreeFromSlave, and then
	/// the enemy is redrawn.
	/// </summary>
	public void AfterFreeAskAccept()
	{
		enemy.properties.FreeFromSlave ();
		enemy.properties.master = null;
		enemy.UpdateView ();
	}
}
