/*
 * Holds one dialogue line: the speaking party's kind, a text key turned into localized text on
 * each read, an emotion, a hide flag and an optional script with a delay. DoScript runs the script
 * at most once until Reset clears the guard, so a replayed message can fire it again.
 */
using UnityEngine;
using UnityEngine.Networking;

public class SceneDialogMessage
{

	public SceneDialogPartyKinds partyKind { get; private set; }
	private LocalStrings message;
	public string Message
	{
		get
		{
			// The key is resolved on every access, so the returned text follows whatever language
			// LangManager holds at that moment.
			return LangManager.I.S (message);
		}
	}
	public IMessageScript script;
	/// <summary>
	/// Guard for DoScript: true once the script has run, false again only after Reset.
	/// </summary>
	private bool isFinishScript = false;
	public SceneDialogEmotions emotion;
	/// <summary>
	/// Set only by the six-argument constructor from removePreviousMessage; the other constructors
	/// leave it false.
	/// </summary>
	public bool hideAfterShow;
	public float scriptDelay;


	public SceneDialogMessage(SceneDialogPartyKinds partyKind, LocalStrings message, IMessageScript script, float scriptDelay)
	{
		this.partyKind = partyKind;
		this.message = message;
		this.script = script;
		this.scriptDelay = scriptDelay;
	}

	/// <summary>
	/// Unlike the first constructor, which leaves emotion at the enum's default value, this one
	/// sets it explicitly.
	/// </summary>
	public SceneDialogMessage(SceneDialogPartyKinds partyKind, LocalStrings message, SceneDialogEmotions emotion, IMessageScript script, float scriptDelay)
	{
		this.partyKind = partyKind;
		this.message = message;
		this.script = script;
		this.scriptDelay = scriptDelay;

		this.emotion = emotion;
	}

	public SceneDialogMessage(SceneDialogPartyKinds partyKind, LocalStrings message, SceneDialogEmotions emotion, IMessageScript script, float scriptDelay, bool removePreviousMessage)
	{
		this.hideAfterShow = removePreviousMessage;
		this.partyKind = partyKind;
		this.message = message;
		this.script = script;
		this.scriptDelay = scriptDelay;

		this.emotion = emotion;
	}


	public void DoScript()
	{
		// A null script makes this a no-op; a second call without Reset in between also does
		// nothing.
		if (this.script != null && !this.isFinishScript) {
			// The flag is set before calling Do, so a call back into DoScript from inside Do does
			// not run the script again.
			this.isFinishScript = true;
			this.script.Do ();
		}
	}


	public void Reset()
	{
		this.isFinishScript = false;
	}

}
