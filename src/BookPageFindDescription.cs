/*
 * Builds the multi-line description for one find. It starts with the find's own description line,
 * then adds attack and defence for weapons, health for food, the resources an instrument works on,
 * and a seed note. Each section looks up its own record for the find kind and adds nothing when
 * there is none. Initialize must run before Setup, because it fetches the Text component that
 * Setup writes to.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;

public class BookPageFindDescription : MonoBehaviour {

	private sFind 		findStruct;
	private FindKinds	findKind;

	private Text		text;

	public void Initialize() {
		text = GetComponent<Text>();
	}

	public void Setup(FindKinds findKind, sFind findStruct) {
		this.findKind 	= findKind;
		this.findStruct = findStruct;

		SetupDescription();
	}

	void SetupDescription() {
		StringBuilder 	sb = new StringBuilder();

		SetupMainDescription(sb);
		SetupWeaponDescription(sb);
		SetupEatDescription(sb);
		SetupInstrumentDescription(sb);
		SetupSeedDescription(sb);

		// Each Setup replaces the whole text.
		text.text = sb.ToString();
	}

	void SetupMainDescription(StringBuilder sb) {
		sb.AppendLine( findStruct.fDescription );
	}

	void SetupWeaponDescription(StringBuilder sb) {
		sFindWeapon weapon = FindsManager.Instance.dictionary.GetSFindWeapon(findKind);
		if ( weapon != null ) {
			// Stats of zero or below are left out, whereas the bonus readouts still show zero.
			if ( weapon.attack > 0) {
				sb.AppendLine( LSM.S(LocalStrings.MESSAGE_FindDescr_Attack)  + weapon.attack.ToString());
			}
			if ( weapon.defend > 0) {
				sb.AppendLine( LSM.S(LocalStrings.MESSAGE_FindDescr_Defence) + weapon.defend.ToString());
			}
		}
	}

	void SetupEatDescription(StringBuilder sb) {
		sFindEat eat = FindsManager.Instance.dictionary.GetSFindEat(findKind);
		if ( eat != null && eat.health > 0 ) {
			sb.AppendLine( LSM.S(LocalStrings.MESSAGE_FindDescr_Health)  + eat.health.ToString());
		}
	}

	void SetupInstrumentDescription(StringBuilder sb) {
		sFindInstrument instrument = FindsManager.Instance.dictionary.GetSFindInstrument(findKind);
		if ( instrument != null ) {
			sb.AppendLine( LSM.S(LocalStrings.MESSAGE_FindDescr_Instrument) );

			// Each resource name goes on its own line under the instrument heading.
			List<FindKinds> res = FindsManager.Instance.dictionary.GetResourcesForInstrument( instrument.action );
			for ( int i=0; i < res.Count; i++ ) {
				sb.AppendLine( FindsManager.Instance.dictionary.GetSFind(res[i]).fName );
			}
		}
	}

	void SetupSeedDescription(StringBuilder sb) {
		sFindSeed seed = FindsManager.Instance.dictionary.GetSFindSeed(findKind);
		if ( seed != null ) {
			sb.AppendLine( LSM.S(LocalStrings.MESSAGE_FindDescr_Seed) );
		}
	}
}
