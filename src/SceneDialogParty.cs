/*
 * Pairs a party kind with a name key; Name resolves that key through LangManager on every read.
 */
using UnityEngine;
using UnityEngine.Networking;

public class SceneDialogParty
{
	private LocalStrings name;

	public SceneDialogParty(LocalStrings name, SceneDialogPartyKinds kind)
	{
		this.name = name;
		this.kind = kind;
	}

	public SceneDialogPartyKinds kind { get; private set; }
	public string Name
	{
		get
		{
			return LangManager.I.S (name);
		}
	}

}
