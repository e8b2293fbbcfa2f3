/*
 * Builds a fixed lookup from party kind to party, filled once in the constructor with eleven
 * entries, and hands parties out by kind. Each stored party carries the same kind as its key, so a
 * looked-up party's kind matches the requested one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class SceneDialogPartyDictionary
{
	private IDictionary<SceneDialogPartyKinds, SceneDialogParty> dictionary;

	public SceneDialogPartyDictionary()
	{
		// Dictionary.Add throws ArgumentException on a duplicate key, so listing a kind twice
		// below makes construction fail.
		this.dictionary = new Dictionary<SceneDialogPartyKinds, SceneDialogParty> ();

		this.dictionary.Add (SceneDialogPartyKinds.Finder, new SceneDialogParty (LocalStrings.GRIBLER_FINDER_NAME, SceneDialogPartyKinds.Finder));
		this.dictionary.Add (SceneDialogPartyKinds.Scout, new SceneDialogParty (LocalStrings.GRIBLER_SCOUT_NAME, SceneDialogPartyKinds.Scout));
		this.dictionary.Add (SceneDialogPartyKinds.Warrior, new SceneDialogParty (LocalStrings.GRIBLER_WARRIOR_NAME, SceneDialogPartyKinds.Warrior));
		this.dictionary.Add (SceneDialogPartyKinds.Wizard, new SceneDialogParty (LocalStrings.GRIBLER_WIZARD_NAME, SceneDialogPartyKinds.Wizard));
		this.dictionary.Add (SceneDialogPartyKinds.Trader, new SceneDialogParty (LocalStrings.GRIBLER_TRADER_NAME, SceneDialogPartyKinds.Trader));
		this.dictionary.Add (SceneDialogPartyKinds.Princess, new SceneDialogParty (LocalStrings.GRIBLER_PRINCESS_NAME, SceneDialogPartyKinds.Princess));
		this.dictionary.Add (SceneDialogPartyKinds.Winterella, new SceneDialogParty (LocalStrings.GRIBLER_WINTERELLA_NAME, SceneDialogPartyKinds.Winterella));
		this.dictionary.Add (SceneDialogPartyKinds.PeasantMale, new SceneDialogParty (LocalStrings.GRIBLER_PEASANT_MALE_NAME, SceneDialogPartyKinds.PeasantMale));
		this.dictionary.Add (SceneDialogPartyKinds.PeasantFemale, new SceneDialogParty (LocalStrings.GRIBLER_PEASANT_FEMALE_NAME, SceneDialogPartyKinds.PeasantFemale));
		this.dictionary.Add (SceneDialogPartyKinds.WizardEvil, new SceneDialogParty (LocalStrings.GRIBLER_WIZARD_EVIL_NAME, SceneDialogPartyKinds.WizardEvil));
		// Reuses Winterella's name key, so both kinds show the same name while staying separate
		// entries.
		this.dictionary.Add (SceneDialogPartyKinds.WinterellaDead, new SceneDialogParty (LocalStrings.GRIBLER_WINTERELLA_NAME, SceneDialogPartyKinds.WinterellaDead));
	}


	public SceneDialogParty GetParty(SceneDialogPartyKinds kind)
	{
		// The indexer throws KeyNotFoundException for any kind not added in the constructor.
		return this.dictionary [kind];
	}

}
