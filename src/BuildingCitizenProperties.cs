/*
 * Fills the citizen panel with a troll's health, attack, defence and power, its sprite, and the
 * free or blocked state of its cell. Initialize binds the troll and sets up the cell, the message
 * bubble and the infographics. UpdateView must follow Initialize and redraws every part from the
 * troll's current parameters. PlayChangeTrollFace animates to the current sprite, while UpdateView
 * resets that animation and assigns the sprite directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingCitizenProperties : MonoBehaviour {
	
	
	private ITroll troll;
	
	
	[SerializeField] private BuildingParameterView attack;
	[SerializeField] private BuildingParameterView defend;
	[SerializeField] private BuildingParameterView power;
	[SerializeField] private BuildingParameterView health;
	[SerializeField] private SpriteRenderer trollSprite;
	[SerializeField] private CellControllerTroll trollCell;
	[SerializeField] private BuildingCitizenMessageView message;
	[SerializeField] private TrollPanelInfographics infographics;
	[SerializeField] private ImageChanger trollImageChanger;
	
	
	
	
	public void Initialize(ITroll troll) {
		this.troll = troll;
		trollCell.Initialize();
		message  .Initialize(troll);
		infographics.Initialize(troll);
	}
	
	
	public void UpdateView() {
		SetupHealth();
		SetupAttack();
		SetupDefend();
		SetupTrollSprite();
		SetupPower();
		SetupTrollCellAvailability();
		
		infographics.UpdateView();
	}
	
	
	
	public void PlayChangeTrollFace() {
		trollImageChanger.Play(troll.assets.GetSprite(), null);
	}
	
	
	private void SetupTrollCellAvailability() {
		// The cell is blocked for a dead troll and for a living troll that is not at the village.
		if (troll.parameters.isDead || !troll.walker.IsAtVillage()) {
			trollCell.SetState(CellStates.BLOCKED);
		}
		
		else {
			trollCell.SetState(CellStates.FREE);
		}
	}
	
	
	private void SetupHealth() {
		// Health passes its maximum as the second value, and both flags are off with zero turns.
		health.Setup(
			troll.parameters.health,
			troll.parameters.healthMax,
			false,
			false,
			0
		);
	}
	
	
	
	
	
	/// <summary>
	/// The finder carrying a QuartzBomb shows the bomb's explosion value as attack, with no bonus marks.
	/// </summary>
	private void SetupAttack() {
		if (
			(troll.trollType == TrollTypes.FINDER) &&
			(troll.inventory.HasFind(FindKinds.QuartzBomb))
		) {
			attack.Setup(
				FindsManager.Instance.dictionary.GetSFindWeapon(FindKinds.QuartzBomb).explosion,
				false,
				false,
				0
			);
		}
		
		else {
			// Other trolls, and a finder without the bomb, show their own attack with bonus and
			// potion flags and the bonus turn count.
			attack.Setup(
				troll.parameters.attack,
				troll.parameters.IsAttackBonus(),
				troll.parameters.IsAttackPotionEffect(),
				troll.parameters.attackBonusTurns
			);
		}
	}


	private void SetupDefend() {
		// Defence takes the same four values as attack.
		defend.Setup(
			troll.parameters.defend,
			troll.parameters.IsDefendBonus(),
			troll.parameters.IsDefendPotionEffect(),
			troll.parameters.defendBonusTurns
		);
	}
	
	
	private void SetupTrollSprite() {
		// The face change animation is reset before the current sprite is assigned directly.
		trollImageChanger.Reset();
		trollSprite.sprite = troll.assets.GetSprite();
	}
	
	
	private void SetupPower () {
		// Power passes its base value as the second number, the same way health passes its
		// maximum.
		power.Setup(
			troll.parameters.power,
			troll.parameters.powerBase,
			troll.parameters.IsPowerBonus(),
			troll.parameters.IsPowerEffect(),
			0
		);
	}



    public void CloseAnimation() {
    	message.Close();
    }
}
