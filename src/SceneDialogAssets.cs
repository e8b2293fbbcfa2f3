/*
 * Holds the portrait sprites for scene dialogs and picks one by speaker and emotion. Eleven
 * speakers each have five sprites, one per emotion, in public fields that Unity serializes, so
 * they are assigned on the component rather than loaded in code. GetPartySprite is a two-level
 * switch: the outer one chooses the speaker, the inner one the emotion, and it returns the
 * matching field directly. Any pair it does not cover ends at a single null return, so callers
 * must handle a missing portrait.
 */
using UnityEngine;

public class SceneDialogAssets : MonoBehaviour {
	/// <summary>
	/// Neutral portraits, one per speaker; the four blocks below repeat the same eleven speakers in
	/// the same order for the other emotions.
	/// </summary>
	public Sprite WizardNormal;
	public Sprite FinderNormal;
	public Sprite ScoutNormal;
	public Sprite WarriorNormal;
	public Sprite TraderNormal;
	public Sprite PrincessNormal;
	public Sprite WinterellaNormal;
	public Sprite PeasantMaleNormal;
	public Sprite PeasantFemaleNormal;
    public Sprite WizardEvilNormal;
    public Sprite WinterellaDeadNormal;

	/// <summary>
	/// Sad portraits, returned when emotion is SceneDialogEmotions.Sadness.
	/// </summary>
	public Sprite WizardSadness;
	public Sprite FinderSadness;
	public Sprite ScoutSadness;
	public Sprite WarriorSadness;
	public Sprite TraderSadness;
	public Sprite PrincessSadness;
	public Sprite WinterellaSadness;
	public Sprite PeasantMaleSadness;
	public Sprite PeasantFemaleSadness;
    public Sprite WizardEvilSadness;
    public Sprite WinterellaDeadSadness;

	/// <summary>
	/// Frightened portraits, chosen by SceneDialogEmotions.Fear.
	/// </summary>
	public Sprite WizardFear;
	public Sprite FinderFear;
	public Sprite ScoutFear;
	public Sprite WarriorFear;
	public Sprite TraderFear;
	public Sprite PrincessFear;
	public Sprite WinterellaFear;
	public Sprite PeasantMaleFear;
	public Sprite PeasantFemaleFear;
    public Sprite WizardEvilFear;
    public Sprite WinterellaDeadFear;

	/// <summary>
	/// Happy portraits, chosen by SceneDialogEmotions.Joy.
	/// </summary>
	public Sprite WizardJoy;
	public Sprite FinderJoy;
	public Sprite ScoutJoy;
	public Sprite WarriorJoy;
	public Sprite TraderJoy;
	public Sprite PrincessJoy;
	public Sprite WinterellaJoy;
	public Sprite PeasantMaleJoy;
	public Sprite PeasantFemaleJoy;
    public Sprite WizardEvilJoy;
    public Sprite WinterellaDeadJoy;

	/// <summary>
	/// Angry portraits, chosen by SceneDialogEmotions.Anger. A field left unassigned makes
	/// GetPartySprite return null for that pair, just as an unmatched case does.
	/// </summary>
	public Sprite WizardAnger;
	public Sprite FinderAnger;
	public Sprite ScoutAnger;
	public Sprite WarriorAnger;
	public Sprite TraderAnger;
	public Sprite PrincessAnger;
	public Sprite WinterellaAnger;
	public Sprite PeasantMaleAnger;
	public Sprite PeasantFemaleAnger;
    public Sprite WizardEvilAnger;
    public Sprite WinterellaDeadAnger;

	/// <summary>
	/// Has nothing to do because every sprite comes from serialized fields, so calling it or not
	/// changes no state.
	/// </summary>
	public void Initialize()
	{

	}

	/// <summary>
	/// Maps a speaker and emotion to a sprite field. For example, (Scout, Joy) returns ScoutJoy and
	/// (PeasantFemale, Anger) returns PeasantFemaleAnger. Every matching case returns at once, so
	/// the method keeps no state and has no side effects.
	/// </summary>
	public Sprite GetPartySprite(SceneDialogPartyKinds kind, SceneDialogEmotions emotion)
	{
		// The outer switch names eleven speakers; any other kind falls through to the final null.
		switch (kind)
		{
		case SceneDialogPartyKinds.Finder:
			// Each inner switch lists exactly five emotions; any other value skips to the
			// following break.
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return FinderNormal;
			case SceneDialogEmotions.Fear:
				return FinderFear;
			case SceneDialogEmotions.Joy:
				return FinderJoy;
			case SceneDialogEmotions.Anger:
				return FinderAnger;
			case SceneDialogEmotions.Sadness:
				return FinderSadness;
			}
			// Reached only when the emotion matched none of the five cases; control leaves the
			// outer switch and returns null.
			break;
		case SceneDialogPartyKinds.Scout:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return ScoutNormal;
			case SceneDialogEmotions.Fear:
				return ScoutFear;
			case SceneDialogEmotions.Joy:
				return ScoutJoy;
			case SceneDialogEmotions.Anger:
				return ScoutAnger;
			case SceneDialogEmotions.Sadness:
				return ScoutSadness;
			}
			break;
		case SceneDialogPartyKinds.Warrior:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return WarriorNormal;
			case SceneDialogEmotions.Fear:
				return WarriorFear;
			case SceneDialogEmotions.Joy:
				return WarriorJoy;
			case SceneDialogEmotions.Anger:
				return WarriorAnger;
			case SceneDialogEmotions.Sadness:
				return WarriorSadness;
			}
			break;
		// Wizard and WizardEvil are separate kinds with separate sprite sets, so one never stands
		// in for the other.
		case SceneDialogPartyKinds.Wizard:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return WizardNormal;
			case SceneDialogEmotions.Fear:
				return WizardFear;
			case SceneDialogEmotions.Joy:
				return WizardJoy;
			case SceneDialogEmotions.Anger:
				return WizardAnger;
			case SceneDialogEmotions.Sadness:
				return WizardSadness;
			}
			break;
		case SceneDialogPartyKinds.Trader:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return TraderNormal;
			case SceneDialogEmotions.Fear:
				return TraderFear;
			case SceneDialogEmotions.Joy:
				return TraderJoy;
			case SceneDialogEmotions.Anger:
				return TraderAnger;
			case SceneDialogEmotions.Sadness:
				return TraderSadness;
			}
			break;
		case SceneDialogPartyKinds.Princess:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return PrincessNormal;
			case SceneDialogEmotions.Fear:
				return PrincessFear;
			case SceneDialogEmotions.Joy:
				return PrincessJoy;
			case SceneDialogEmotions.Anger:
				return PrincessAnger;
			case SceneDialogEmotions.Sadness:
				return PrincessSadness;
			}
			break;
		// Winterella and WinterellaDead are likewise separate kinds, each with its own five
		// sprites.
		case SceneDialogPartyKinds.Winterella:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return WinterellaNormal;
			case SceneDialogEmotions.Fear:
				return WinterellaFear;
			case SceneDialogEmotions.Joy:
				return WinterellaJoy;
			case SceneDialogEmotions.Anger:
				return WinterellaAnger;
			case SceneDialogEmotions.Sadness:
				return WinterellaSadness;
			}
			break;
		case SceneDialogPartyKinds.PeasantMale:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return PeasantMaleNormal;
			case SceneDialogEmotions.Fear:
				return PeasantMaleFear;
			case SceneDialogEmotions.Joy:
				return PeasantMaleJoy;
			case SceneDialogEmotions.Anger:
				return PeasantMaleAnger;
			case SceneDialogEmotions.Sadness:
				return PeasantMaleSadness;
			}
			break;
		case SceneDialogPartyKinds.PeasantFemale:
			switch (emotion)
			{
			case SceneDialogEmotions.Normal:
				return PeasantFemaleNormal;
			case SceneDialogEmotions.Fear:
				return PeasantFemaleFear;
			case SceneDialogEmotions.Joy:
				return PeasantFemaleJoy;
			case SceneDialogEmotions.Anger:
				return PeasantFemaleAnger;
			case SceneDialogEmotions.Sadness:
				return PeasantFemaleSadness;
			}
			break;
        case SceneDialogPartyKinds.WizardEvil:
            switch (emotion)
            {
                case SceneDialogEmotions.Normal:
                    return WizardEvilNormal;
                case SceneDialogEmotions.Fear:
                    return WizardEvilFear;
                case SceneDialogEmotions.Joy:
                    return WizardEvilJoy;
                case SceneDialogEmotions.Anger:
                    return WizardEvilAnger;
                case SceneDialogEmotions.Sadness:
                    return WizardEvilSadness;
            }
			break;
        case SceneDialogPartyKinds.WinterellaDead:
            switch (emotion)
            {
                case SceneDialogEmotions.Normal:
                    return WinterellaDeadNormal;
                case SceneDialogEmotions.Fear:
                    return WinterellaDeadFear;
                case SceneDialogEmotions.Joy:
                    return WinterellaDeadJoy;
                case SceneDialogEmotions.Anger:
                    return WinterellaDeadAnger;
                case SceneDialogEmotions.Sadness:
                    return WinterellaDeadSadness;
            }
			break;
		}
		// Shared fallback for unknown speakers or emotions; no default sprite is substituted.
		return null;
	}
}
