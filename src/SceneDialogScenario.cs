/*
 * Builds a fixed, ordered set of scripted conversations and hands them out by zero-based index.
 * The constructor calls each private builder once. Each builder creates a new SceneDialog and adds
 * SceneDialogMessage entries in order. An entry holds a speaker kind, a LocalStrings text key, an
 * emotion, a script object or null, a float and, in a few places, removePreviousMessage. All
 * dialogs and their script objects are created when the scenario is constructed. After that,
 * GetDialog only reads the stored list, so callers share the same objects.
 */
using UnityEngine;
/// <summary>
/// The only state is the list below, and all the work happens in the constructor. Building an
/// instance is the costly step, and later GetDialog calls are plain list reads. Nothing here is
/// static, so two instances hold separate SceneDialog objects and separate script objects.
/// </summary>
public class SceneDialogScenario
{
	/// <summary>
	/// Ordered store of every dialog. A dialog's position in this list is the number a caller
	/// passes to GetDialog. It is assigned and filled only in the constructor and is never
	/// replaced, so its Count stays at the 33 entries added there for the life of the object.
	/// </summary>
	private System.Collections.Generic.List<SceneDialog> scenario;
	/// <summary>
	/// Runs the builders in the order written and appends each result. The order of the Add calls,
	/// not the builder names, decides which index each dialog gets. Inserting, removing or
	/// reordering a call shifts the index of every later dialog and changes what GetDialog returns
	/// for the same number. One construction creates 33 dialogs holding 404 messages and 38 script
	/// objects in total.
	/// </summary>
	public SceneDialogScenario()
	{
		// The list must exist before the first Add. Creating it here gives each instance its own
		// fresh list.
		scenario = new System.Collections.Generic.List<SceneDialog>();
		// First entry, index 0, so GetDialog(0) returns this dialog. Through GetDialog32 the index
		// is one less than the builder's number. For example, index 9 holds the result of
		// GetDialog10 and index 31 holds GetDialog32's.
		scenario.Add(GetDialog1());
		scenario.Add(GetDialog2());
		scenario.Add(GetDialog3());
		scenario.Add(GetDialog4());
		scenario.Add(GetDialog5());
		scenario.Add(GetDialog6());
		scenario.Add(GetDialog7());
		scenario.Add(GetDialog8());
		scenario.Add(GetDialog9());
		scenario.Add(GetDialog10());
		scenario.Add(GetDialog11());
		scenario.Add(GetDialog12());
		scenario.Add(GetDialog13());
		scenario.Add(GetDialog14());
		scenario.Add(GetDialog15());
		scenario.Add(GetDialog16());
		scenario.Add(GetDialog17());
		scenario.Add(GetDialog18());
		scenario.Add(GetDialog19());
		scenario.Add(GetDialog20());
		scenario.Add(GetDialog21());
		scenario.Add(GetDialog22());
		scenario.Add(GetDialog23());
		scenario.Add(GetDialog24());
		scenario.Add(GetDialog25());
		scenario.Add(GetDialog26());
		scenario.Add(GetDialog27());
		scenario.Add(GetDialog28());
		scenario.Add(GetDialog29());
		scenario.Add(GetDialog30());
		scenario.Add(GetDialog31());
		scenario.Add(GetDialog32());
		// Last entry, index 32. It comes straight after GetDialog32, so the one-less rule ends
		// here: GetDialog(32) returns the dialog built by GetDialog34. GetDialog(33) is past the
		// end and yields null.
		scenario.Add(GetDialog34());
	}
	/// <summary>
	/// Builds the dialog stored at index 0: eleven messages with keys DIALOG_L1S1 through
	/// DIALOG_L1S11, added in that order. It and GetDialog21 each have four script-bearing
	/// messages, more than any other builder here. Like every builder, it is private and called
	/// only from the constructor.
	/// </summary>
	private SceneDialog GetDialog1()
	{
		// Each builder starts from a new SceneDialog, so no two indices share a dialog object.
		// Calling a builder twice would give two separate dialogs.
		SceneDialog result = new SceneDialog();
		// Passing null with 0f is the plain case used by most messages in the file. Such a message
		// carries only speaker, text key and emotion.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L1S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L1S2, SceneDialogEmotions.Normal, null, 0f));
		// This message and the next two are the only ones in the file that pass 1.2f. Each of the
		// three also gets its own newly created script object, so no script instance is shared
		// between messages.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L1S3, SceneDialogEmotions.Normal, new MessageScriptL1ShowHouse(), 1.2f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L1S4, SceneDialogEmotions.Normal, new MessageScriptL1ShowScout(), 1.2f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L1S5, SceneDialogEmotions.Normal, new MessageScriptL1ShowBarracks(), 1.2f));
		// From here to the second-last message the scripts are null and the float stays 0f. Only
		// speaker and emotion change from line to line.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L1S6, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L1S7, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L1S8, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L1S9, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L1S10, SceneDialogEmotions.Normal, null, 0f));
		// The dialog closes with 120f, the largest float in the file. The only other 120f is on
		// the last message of GetDialog2. In both places it comes with a script object, as does
		// every nonzero float in this file.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L1S11, SceneDialogEmotions.Joy, new MessageScriptL1ShowMapMarker(), 120f));
		// Returns the filled dialog to the constructor, which appends it as the next list entry.
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 1. With four messages it is the second shortest, after
	/// GetDialog15. Its first and last messages both carry a script, but only the last pairs it
	/// with a nonzero float.
	/// </summary>
	private SceneDialog GetDialog2()
	{
		SceneDialog result = new SceneDialog();
		// A script passed with 0f. In this file a script can appear without a nonzero float,
		// though never the reverse.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L2S1, SceneDialogEmotions.Normal, new MSLevel2ShowAcorn(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L2S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L2S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L2S4, SceneDialogEmotions.Normal, new MSLevel2ShowAttentionOnClock(), 120f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 2: eleven messages, keys DIALOG_L3S1 to DIALOG_L3S11. Wizard
	/// speaks here for the first time in list order. Three messages carry scripts, two of them with
	/// 0.5f and one, the tenth, with 0f.
	/// </summary>
	private SceneDialog GetDialog3()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L3S1, SceneDialogEmotions.Joy, null, 0f));
		// 0.5f is used four times in the file: twice in this builder, once in GetDialog4 and once
		// in GetDialog6. Each time it sits beside a script.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L3S2, SceneDialogEmotions.Joy, new MSL3ShowVillage(), 0.5f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L3S3, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L3S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L3S5, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L3S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L3S7, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L3S8, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L3S9, SceneDialogEmotions.Fear, null, 0f));
		// The last two messages both carry scripts but differ in the float: 0f here, 0.5f on the
		// next. Each message keeps its own pairing rather than taking the one before it.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L3S10, SceneDialogEmotions.Normal, new MSLevel3ShowStone(), 0f));
		// The final message carries a script. GetDialog1, GetDialog2 and GetDialog25 also end on a
		// scripted message.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L3S11, SceneDialogEmotions.Normal, new MSL3ShowWorkShop(), 0.5f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 3: eight messages, DIALOG_L4S1 to DIALOG_L4S8, among Finder,
	/// Warrior, Wizard and Scout. Only the fifth message carries a script.
	/// </summary>
	private SceneDialog GetDialog4()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L4S1, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L4S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L4S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L4S4, SceneDialogEmotions.Fear, null, 0f));
		// The single script of this dialog, paired with 0.5f like the two 0.5f messages in
		// GetDialog3.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L4S5, SceneDialogEmotions.Normal, new MSL4ShowBook(), 0.5f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L4S6, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L4S7, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L4S8, SceneDialogEmotions.Fear, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 4: eight messages, none with a script, and every float is 0f. It
	/// is the first builder without any script. GetDialog8 and GetDialog10 through GetDialog19 are
	/// the others.
	/// </summary>
	private SceneDialog GetDialog5()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L5S1, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L5S2, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L5S3, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L5S4, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L5S5, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L5S6, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L5S7, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L5S8, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 5: nine messages, all spoken by Warrior, Wizard, Finder and
	/// Scout. The fourth is the only one with a script and holds the last 0.5f in the file.
	/// </summary>
	private SceneDialog GetDialog6()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L6S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L6S2, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L6S3, SceneDialogEmotions.Normal, null, 0f));
		// The messages before and after this one pass null, so this is the only message that
		// brings a script object into the dialog.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L6S4, SceneDialogEmotions.Normal, new MSL6ShowScorpion(), 0.5f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L6S5, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L6S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L6S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L6S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L6S9, SceneDialogEmotions.Fear, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 6: eight messages. The first three all use Fear. The seventh
	/// carries the only script, with 0f.
	/// </summary>
	private SceneDialog GetDialog7()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L7S1, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L7S2, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L7S3, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L7S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L7S5, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L7S6, SceneDialogEmotions.Joy, null, 0f));
		// From this builder on, every script-bearing message passes 0f. All nonzero floats sit in
		// GetDialog1 through GetDialog6.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L7S7, SceneDialogEmotions.Sadness, new MSL7ShowWall(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L7S8, SceneDialogEmotions.Fear, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 7: eight messages, all with null scripts and 0f. Warrior opens
	/// and closes it and speaks four of the eight lines.
	/// </summary>
	private SceneDialog GetDialog8()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L8S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L8S2, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L8S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L8S4, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L8S5, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L8S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L8S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L8S8, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 8: ten messages spoken only by Scout, Finder and Warrior, with no
	/// Wizard line. There is one script, on the fourth message.
	/// </summary>
	private SceneDialog GetDialog9()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L9S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L9S2, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L9S3, SceneDialogEmotions.Normal, null, 0f));
		// The only script here. The six messages after it all pass null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L9S4, SceneDialogEmotions.Normal, new MSL9ShowFarm(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L9S5, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L9S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L9S7, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L9S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L9S9, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L9S10, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 9: nine messages and no scripts. The first six alternate Scout
	/// and Wizard, starting with Scout, then Finder, Warrior and Wizard close it.
	/// </summary>
	private SceneDialog GetDialog10()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L10S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L10S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L10S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L10S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L10S5, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L10S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L10S7, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L10S8, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L10S9, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 10: eleven messages with no scripts. All four of Warrior, Wizard,
	/// Scout and Finder speak, and Wizard has the most lines, four.
	/// </summary>
	private SceneDialog GetDialog11()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L11S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L11S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L11S3, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L11S4, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L11S5, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L11S6, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L11S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L11S8, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L11S9, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L11S10, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L11S11, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 11: eight messages with no scripts and no Wizard line. The
	/// speakers rotate among Finder, Scout and Warrior.
	/// </summary>
	private SceneDialog GetDialog12()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L12S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L12S2, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L12S3, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L12S4, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L12S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L12S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L12S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L12S8, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 12: eleven messages without scripts. The last two are both Anger,
	/// from Warrior and then Scout.
	/// </summary>
	private SceneDialog GetDialog13()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L13S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L13S2, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L13S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L13S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L13S5, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L13S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L13S7, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L13S8, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L13S9, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L13S10, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L13S11, SceneDialogEmotions.Anger, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 13: sixteen messages, no scripts. Scout and Wizard alternate for
	/// most of it. Finder speaks only the second line, and Warrior breaks in twice, both times with
	/// Anger.
	/// </summary>
	private SceneDialog GetDialog14()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L14S2, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L14S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L14S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L14S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L14S9, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S10, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L14S11, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L14S12, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S13, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L14S14, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L14S15, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L14S16, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 14, the shortest in the file: three messages from Warrior, Wizard
	/// and Finder, with no scripts. Its length does not change how it is stored or returned;
	/// GetDialog treats it like any other entry.
	/// </summary>
	private SceneDialog GetDialog15()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L15S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L15S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L15S3, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 15: seven messages. It is the first builder, in list order, with
	/// a Trader speaker. Trader opens and speaks three times, alternating with Warrior, before
	/// Scout and Wizard close it.
	/// </summary>
	private SceneDialog GetDialog16()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L16S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L16S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L16S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L16S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L16S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L16S6, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L16S7, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 16: fifteen messages without scripts, mostly Scout and Wizard,
	/// with Warrior speaking twice. Three of Scout's lines use Sadness.
	/// </summary>
	private SceneDialog GetDialog17()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L17S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S3, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L17S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L17S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S7, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L17S8, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S9, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L17S10, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L17S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S12, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L17S13, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L17S14, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L17S15, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 17: twelve messages that strictly alternate Scout and Wizard,
	/// Scout first. Scout gets the odd keys (S1, S3 up to S11) and Wizard the even ones (S2 up to
	/// S12). There are no scripts.
	/// </summary>
	private SceneDialog GetDialog18()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L18S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L18S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L18S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L18S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L18S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L18S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L18S7, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L18S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L18S9, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L18S10, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L18S11, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L18S12, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 18: nine messages, no scripts. It is the last of the script-free
	/// builders that run from GetDialog10, and it ends with Wizard and Scout both in Fear.
	/// </summary>
	private SceneDialog GetDialog19()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L19S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L19S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L19S3, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L19S4, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L19S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L19S6, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L19S7, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L19S8, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L19S9, SceneDialogEmotions.Fear, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 19: eleven messages with two scripts, on the fifth and seventh
	/// messages, each with 0f.
	/// </summary>
	private SceneDialog GetDialog20()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L20S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L20S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L20S3, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L20S4, SceneDialogEmotions.Sadness, null, 0f));
		// The first of two scripts in this dialog. Each is its own new object attached to its own
		// message, and the Scout line between them passes null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L20S5, SceneDialogEmotions.Anger, new MSL20ShowSpider(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L20S6, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L20S7, SceneDialogEmotions.Sadness, new MSL20ShowSlug(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L20S8, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L20S9, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L20S10, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L20S11, SceneDialogEmotions.Anger, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 20: thirteen messages. It is the first builder with the
	/// PeasantFemale, PeasantMale and Winterella speakers. It ties with GetDialog1 for the most
	/// scripts, four.
	/// </summary>
	private SceneDialog GetDialog21()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L21S1, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L21S2, SceneDialogEmotions.Normal, null, 0f));
		// The script goes on the message it is passed to, a Scout line, whatever speaker comes
		// next.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L21S3, SceneDialogEmotions.Normal, new MSL21ShowFemale(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.PeasantFemale, LocalStrings.DIALOG_L21S4, SceneDialogEmotions.Fear, null, 0f));
		// PeasantMale's only line in this dialog, with its own script. The next message also
		// carries a script, so two scripted messages sit back to back here.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.PeasantMale, LocalStrings.DIALOG_L21S5, SceneDialogEmotions.Fear, new MSL21ShowMale(), 0f));
		// Winterella's first line in list order. Winterella speaks three times in this dialog.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L21S6, SceneDialogEmotions.Joy, new MSL21ShowWinterella(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L21S7, SceneDialogEmotions.Fear, null, 0f));
		// The last script of the dialog. The five messages after it pass null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L21S8, SceneDialogEmotions.Anger, new MSL21FrozeSectors(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.PeasantFemale, LocalStrings.DIALOG_L21S9, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L21S10, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.PeasantFemale, LocalStrings.DIALOG_L21S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L21S12, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L21S13, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 21: nineteen messages. Winterella speaks four times in the first
	/// seven lines, and both scripts are on her lines. After her last line only Warrior, Wizard,
	/// Scout and Finder speak.
	/// </summary>
	private SceneDialog GetDialog22()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L22S1, SceneDialogEmotions.Joy, new MSL22ShowWinterella(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L22S2, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L22S3, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L22S4, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L22S5, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L22S6, SceneDialogEmotions.Joy, null, 0f));
		// Winterella's last line here and the second of the two scripts. The twelve messages after
		// it pass null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L22S7, SceneDialogEmotions.Sadness, new MSL22SpawnEnemies(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L22S8, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L22S9, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L22S10, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L22S11, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L22S12, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L22S13, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L22S14, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L22S15, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L22S16, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L22S17, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L22S18, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L22S19, SceneDialogEmotions.Fear, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 22: sixteen messages, with a script only on the first. Winterella
	/// speaks five times. The last three messages are all Anger, from Warrior, Scout and Finder.
	/// </summary>
	private SceneDialog GetDialog23()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L23S1, SceneDialogEmotions.Normal, new MSL23ShowWinterella(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L23S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L23S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L23S4, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L23S5, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L23S6, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L23S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L23S8, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L23S9, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L23S10, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L23S11, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L23S12, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L23S13, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L23S14, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L23S15, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L23S16, SceneDialogEmotions.Anger, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 23: ten messages, with one script on the third. It is the last
	/// builder in which the Winterella kind speaks; later builders use WinterellaDead, a separate
	/// enum value.
	/// </summary>
	private SceneDialog GetDialog24()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L24S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L24S2, SceneDialogEmotions.Anger, null, 0f));
		// The only script of this dialog, on Winterella's second line, which uses Anger.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Winterella, LocalStrings.DIALOG_L24S3, SceneDialogEmotions.Anger, new MSL24Freeze(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L24S4, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L24S5, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L24S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L24S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L24S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L24S9, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L24S10, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 24: eighteen messages, with scripts on the first and last
	/// messages only. Princess speaks for the first time in list order, from the ninth message on,
	/// five times in all.
	/// </summary>
	private SceneDialog GetDialog25()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L25S1, SceneDialogEmotions.Normal, new MessageScriptL25ShowVillage(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L25S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L25S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L25S4, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L25S5, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L25S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L25S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L25S8, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L25S9, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L25S10, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L25S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L25S12, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L25S13, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L25S14, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L25S15, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L25S16, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L25S17, SceneDialogEmotions.Normal, null, 0f));
		// The second script is on the final message, a Princess line with Joy.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L25S18, SceneDialogEmotions.Joy, new MessageScriptL25ShowPrincess(), 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 25: thirteen messages. The sixth brings in the WizardEvil speaker
	/// and is the only message in this builder that sets removePreviousMessage. The other twelve
	/// leave that optional parameter at its default.
	/// </summary>
	private SceneDialog GetDialog26()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L26S1, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L26S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L26S3, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L26S4, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L26S5, SceneDialogEmotions.Normal, null, 0f));
		// The only message in the file that sets both a script and removePreviousMessage: true.
		// Any change to how either is handled affects this message twice.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L26S6, SceneDialogEmotions.Anger, new MessageScriptL26PlaceWizard(), 0f, removePreviousMessage: true));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L26S7, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L26S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L26S9, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L26S10, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L26S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L26S12, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L26S13, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 26: fourteen messages with three scripts, all on WizardEvil
	/// lines: the first, sixth and thirteenth.
	/// </summary>
	private SceneDialog GetDialog27()
	{
		SceneDialog result = new SceneDialog();
		// WizardEvil opens with a script. Every script in this builder belongs to this speaker's
		// lines, and the Princess lines between them carry none.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L27S1, SceneDialogEmotions.Normal, new MessageScriptL27ShowMap(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L27S2, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L27S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L27S4, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L27S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L27S6, SceneDialogEmotions.Anger, new MessageScriptL27MakeWeather(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L27S7, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L27S8, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L27S9, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L27S10, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L27S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L27S12, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L27S13, SceneDialogEmotions.Anger, new MessageScriptL27MakeWish(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L27S14, SceneDialogEmotions.Sadness, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 27: seventeen messages. The only script is on the fifteenth, a
	/// Trader line. WizardEvil speaks only the opening line, and no later builder uses that kind.
	/// </summary>
	private SceneDialog GetDialog28()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WizardEvil, LocalStrings.DIALOG_L28S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L28S2, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L28S3, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L28S4, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L28S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L28S6, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L28S7, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L28S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L28S9, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L28S10, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L28S11, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L28S12, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L28S13, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L28S14, SceneDialogEmotions.Normal, null, 0f));
		// The only script in this dialog, followed by two plain messages from Princess and
		// Warrior.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L28S15, SceneDialogEmotions.Normal, new MessageScriptL28ShowAcademy(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L28S16, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L28S17, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 28: eighteen messages with one script, on the thirteenth, a
	/// Trader line. Anger is the most used emotion here, nine of the eighteen lines.
	/// </summary>
	private SceneDialog GetDialog29()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L29S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L29S2, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L29S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L29S4, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L29S5, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L29S6, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L29S7, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L29S8, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L29S9, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L29S10, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L29S11, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L29S12, SceneDialogEmotions.Fear, null, 0f));
		// The only script here. It sits on the third of Trader's three lines, and the five
		// messages after it pass null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L29S13, SceneDialogEmotions.Normal, new MessageScriptL29CreateStumps(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L29S14, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L29S15, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L29S16, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L29S17, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L29S18, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 29: twenty messages, tied with GetDialog32 as the longest. It is
	/// the first builder, in list order, to use WinterellaDead, whose first line carries a script.
	/// A second script sits on a Trader line.
	/// </summary>
	private SceneDialog GetDialog30()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L30S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L30S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L30S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L30S4, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L30S5, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L30S6, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L30S7, SceneDialogEmotions.Normal, null, 0f));
		// WinterellaDead's first line in list order, with a script. This kind speaks three times
		// in this dialog.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L30S8, SceneDialogEmotions.Normal, new MSL30ShowWinterella(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L30S9, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L30S10, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L30S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L30S12, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L30S13, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L30S14, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L30S15, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L30S16, SceneDialogEmotions.Joy, null, 0f));
		// The second script of the dialog, on a Trader line with Fear. The three messages after it
		// pass null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L30S17, SceneDialogEmotions.Fear, new MessageScriptL30Tomb(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L30S18, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L30S19, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L30S20, SceneDialogEmotions.Joy, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 30: eighteen messages with two scripts, one on WinterellaDead's
	/// only line and one on PeasantMale's. The peasant kinds speak here for the first time since
	/// GetDialog21.
	/// </summary>
	private SceneDialog GetDialog31()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L31S1, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L31S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L31S3, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L31S4, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L31S5, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L31S6, SceneDialogEmotions.Fear, null, 0f));
		// WinterellaDead's single line in this dialog, and it carries a script.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L31S7, SceneDialogEmotions.Anger, new MSL31ShowWinterella(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L31S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L31S9, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L31S10, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L31S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L31S12, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L31S13, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.PeasantFemale, LocalStrings.DIALOG_L31S14, SceneDialogEmotions.Normal, null, 0f));
		// The last script in this dialog. The three messages after it pass null.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.PeasantMale, LocalStrings.DIALOG_L31S15, SceneDialogEmotions.Normal, new MessageScriptL31Hole(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L31S16, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L31S17, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L31S18, SceneDialogEmotions.Anger, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 31, the entry just before GetDialog34's: twenty messages. The
	/// tenth and eleventh both carry scripts, each its own object. The script types are named with
	/// L33 and the text keys with L32; the method does not link these two numbers.
	/// </summary>
	private SceneDialog GetDialog32()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L32S1, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L32S2, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L32S3, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L32S4, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L32S5, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L32S6, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L32S7, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L32S8, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L32S9, SceneDialogEmotions.Joy, null, 0f));
		// Wizard's last line here, with a script. The next message switches to WinterellaDead and
		// brings a second script.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L32S10, SceneDialogEmotions.Sadness, new MSL33DestroyWizard(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L32S11, SceneDialogEmotions.Anger, new MSL33ShowWinterella(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L32S12, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L32S13, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L32S14, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L32S15, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L32S16, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L32S17, SceneDialogEmotions.Anger, null, 0f));
		// WinterellaDead speaks three times in this dialog, including the last line. None of the
		// messages after its scripted line carry a script.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L32S18, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L32S19, SceneDialogEmotions.Anger, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L32S20, SceneDialogEmotions.Anger, null, 0f));
		return result;
	}
	/// <summary>
	/// Builds the dialog at index 32, the last list entry, returned by GetDialog(32): nineteen
	/// messages. Five of them set removePreviousMessage: true, more than all other builders
	/// together, which set it once. One message carries a script.
	/// </summary>
	private SceneDialog GetDialog34()
	{
		SceneDialog result = new SceneDialog();
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L34S1, SceneDialogEmotions.Fear, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L34S2, SceneDialogEmotions.Anger, null, 0f));
		// The first of the five flagged messages here. All five pass null for the script, so in
		// this builder the flag always stands alone.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.WinterellaDead, LocalStrings.DIALOG_L34S3, SceneDialogEmotions.Anger, null, 0f, removePreviousMessage: true));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L34S4, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L34S5, SceneDialogEmotions.Normal, null, 0f));
		// The only script in this builder, on a Wizard line. It sits between two flagged messages
		// and leaves the flag at its default.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L34S6, SceneDialogEmotions.Anger, new MSL33ShowVillage(), 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L34S7, SceneDialogEmotions.Anger, null, 0f, removePreviousMessage: true));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L34S8, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L34S9, SceneDialogEmotions.Sadness, null, 0f));
		// The flagged messages are the third, seventh, tenth, thirteenth and eighteenth. Each flag
		// belongs to its own message, so moving a line moves its flag with it.
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L34S10, SceneDialogEmotions.Joy, null, 0f, removePreviousMessage: true));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L34S11, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Princess, LocalStrings.DIALOG_L34S12, SceneDialogEmotions.Normal, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Finder, LocalStrings.DIALOG_L34S13, SceneDialogEmotions.Anger, null, 0f, removePreviousMessage: true));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L34S14, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L34S15, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Scout, LocalStrings.DIALOG_L34S16, SceneDialogEmotions.Sadness, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Warrior, LocalStrings.DIALOG_L34S17, SceneDialogEmotions.Joy, null, 0f));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Wizard, LocalStrings.DIALOG_L34S18, SceneDialogEmotions.Joy, null, 0f, removePreviousMessage: true));
		result.AddMessage(new SceneDialogMessage(SceneDialogPartyKinds.Trader, LocalStrings.DIALOG_L34S19, SceneDialogEmotions.Normal, null, 0f));
		return result;
	}
	/// <summary>
	/// Returns the stored dialog for a zero-based index. Indices 0 to 32 return an entry, and 33 or
	/// greater returns null, e.g. GetDialog(33) gives null. A negative index passes the check and
	/// reaches the list indexer, which throws ArgumentOutOfRangeException. Every call for an index
	/// returns the same SceneDialog object, so any change a caller makes to it is still there on
	/// the next call.
	/// </summary>
	public SceneDialog GetDialog(int num)
	{
		// The bound is checked against Count rather than a fixed number, so adding or removing an
		// Add call in the constructor moves the null boundary with it.
		if (num >= scenario.Count)
		{
			return null;
		}
		// Returns the reference held in the list. SceneDialog is a reference type, as the null
		// return above requires.
		return scenario[num];
	}
}
