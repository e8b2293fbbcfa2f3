/*
 * Fills four bonus readouts for one find kind from whichever eat, potion, weapon and mod records
 * the dictionary holds for it. Every readout is first reset to zero. Each record that is present
 * then writes its stats in a fixed order, so where two records supply the same stat, the later one
 * wins.
 */
using UnityEngine;

public class BookPageFindBonuses : MonoBehaviour {

	private FindKinds findKind;


	[SerializeField]	BookPageFindBonus		bonusHealthView;
	[SerializeField]	BookPageFindBonus		bonusDefenceView;
	[SerializeField]	BookPageFindBonus		bonusAttackView;
	[SerializeField]	BookPageFindBonus		bonusPowerView;

	public void Setup(FindKinds findKind, sFind structureFind) {
		this.findKind = findKind;
		Reset();
		
		sFindEat eat = FindsManager.Instance.dictionary.GetSFindEat(findKind);
		SetupHealth(eat);
		SetupPower(eat);

		sFindPotion potion = FindsManager.Instance.dictionary.GetSFindPotion(findKind);
		SetupDefence(potion);
		SetupAttack(potion);

		sFindWeapon weapon = FindsManager.Instance.dictionary.GetSFindWeapon(findKind);
		// Weapon values are written after potion values, so a find with both shows the weapon's
		// defence and attack.
		SetupDefence(weapon);
		SetupAttack(weapon);

		sFindMod mod = FindsManager.Instance.dictionary.GetSFindMod(findKind);
		SetupPower(mod);
	}

	void Reset() {
		bonusAttackView.Setup(0);
		bonusDefenceView.Setup(0);
		bonusHealthView.Setup(0);
		bonusPowerView.Setup(0);
	}

	void SetupHealth(sFindEat eat) {
		if ( eat != null ) {
			bonusHealthView.Setup(eat.health);
		} else {
			bonusHealthView.Setup(0);
		}
	}

	void SetupDefence(sFindPotion potion) {
		if ( potion != null ) {
			bonusDefenceView.Setup(potion.defend);
		}
	}
	void SetupDefence(sFindWeapon weapon) {
		if ( weapon != null ) {
			bonusDefenceView.Setup(weapon.defend);
		}
	}
	void SetupAttack(sFindPotion potion) {
		if ( potion != null ) {
			bonusAttackView.Setup(potion.attack);
		}
	}

	void SetupAttack(sFindWeapon weapon) {
		if ( weapon != null ) {
			// Explosion damage counts as attack, so attack 3 with explosion 2 shows as 5.
			bonusAttackView.Setup(weapon.attack + weapon.explosion);
		}
	}


	void SetupPower(sFindEat eat) {
		if ( eat != null ) {
			bonusPowerView.Setup(eat.power);
		}
	}

	void SetupPower(sFindMod mod) {
		if ( mod != null ) {
			bonusPowerView.Setup(mod.step);
		}
	}
}
