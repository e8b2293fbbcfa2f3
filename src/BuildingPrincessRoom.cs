/*
 * Keeps whether the princess is at home and her list of wished finds, and converts both to and
 * from the lPrincess save structure. Wishes are appended in order, and only the last one counts as
 * current: GetCurWish returns it while it is unsatisfied, and SatisfyWish marks it. Initialize
 * must run before any other call, because it creates the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingPrincessRoom : IBuildingRoom
{
	private List<PrincessWish> wishes;

	public bool isPrincessAtHome;

	/// <summary>
	/// The same lPrincess instance is refilled and returned by every GetSaveStructure call.
	/// </summary>
	private lPrincess lPrincess = new lPrincess();

	// Use this for initialization
	public override void Initialize(Building building){
		base.Initialize (building);
		wishes = new List<PrincessWish> ();
	}

	/// <summary>
	/// Marks only the newest wish as satisfied, and reports the level action even when the list is
	/// empty.
	/// </summary>
	public void SatisfyWish(){
		if (wishes.Count > 0) {
			wishes [wishes.Count - 1].Satisfy ();
		}

		LevelManager.Instance.ProcessAction (LevelTargetActions.WishIsSaticfied);
	}

	public override void ProcessLevelChange(){
	}

	/// <summary>
	/// Returns the first wish of that kind, satisfied or not, or null when none matches.
	/// </summary>
	public PrincessWish GetWish(FindKinds find){
		for (int i = 0; i < wishes.Count; i++) {
			if (find == wishes [i].findKind) {
				return wishes [i];
			}
		}

		return null;
	}

	public bool IsWish(FindKinds find){
		for (int i = 0; i < wishes.Count; i++) {
			if (find == wishes [i].findKind) {
				return true;
			}
		}

		return false;
	}

	public override void Reset(){
	}

	public void AddWish(FindKinds find){
		wishes.Add (new PrincessWish (find));
	}

	/// <summary>
	/// Example: for wishes [Stone, Rope (satisfied)] this returns None; the earlier unsatisfied
	/// Stone is not considered.
	/// </summary>
	public FindKinds GetCurWish(){
		if (wishes.Count > 0 && !wishes [wishes.Count - 1].isSatisfied) {
			return wishes [wishes.Count - 1].findKind;
		}

		return FindKinds.None;
	}

	public lPrincess GetSaveStructure(){
		lPrincess.Setup (isPrincessAtHome, wishes);

		return lPrincess;
	}

	public void Setup(lPrincess lPrincess){
		this.isPrincessAtHome = lPrincess.isAtHome;
		wishes.Clear ();

		// Entries not flagged isActive are skipped, and each stored wish number is cast back to
		// FindKinds.
		for (int i = 0; i < lPrincess.wishes.Length; i++) {
			if (lPrincess.wishes [i].isActive) {
				wishes.Add (new PrincessWish ((FindKinds)lPrincess.wishes [i].wish, lPrincess.wishes [i].isSatisfied));
			}
		}
	}
}

/// <summary>
/// One wished find kind and whether it has been satisfied; the one-argument constructor starts it
/// unsatisfied.
/// </summary>
public class PrincessWish{
	public FindKinds findKind;
	public bool isSatisfied;

	public PrincessWish(FindKinds findKind){
		this.findKind = findKind;
		this.isSatisfied = false;
	}

	public PrincessWish(FindKinds findKind, bool isSatisfied){
		this.findKind = findKind;
		this.isSatisfied = isSatisfied;
	}

	public void Satisfy(){
		this.isSatisfied = true;
	}
}
