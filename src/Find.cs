/*
 * Holds one find's kind, its data record and the cell it sits in, and attaches optional feature
 * components to the same game object. Initialize must run before SetupFind or IsOpenedMenu,
 * because both use the view that Initialize fetches. Each Setup method for a feature adds that
 * component, keeps a reference to it and passes it to SetupFeature. SetupFeature runs Initialize
 * before Setup, so the feature already points back to this Find when it receives its data. Drop
 * permission combines the record's quest flag with the cell's own answer.
 */
using UnityEngine;

public class Find : MonoBehaviour 
{ 
	private FindView view;
	private FindDrag drag;

	public ICellController cell { get; set; }

	public FindFeatureEat eat { get; private set; }
    public FindFeatureInstrument instrument { get; private set; }
    public FindFeaturePotion potion { get; private set; }
    public FindFeatureSeed seed { get; private set; }
    public FindFeatureWeapon weapon { get; private set; }
    public FindFeatureMod mod { get; private set; }

	public FindKinds kind { get; private set; }
	public sFind structure { get; private set; }

	/// <summary>
	/// Fetches the sibling view and drag components and initializes them; drag.Initialize also puts
	/// the drag state back to Release.
	/// </summary>
	public void Initialize()
	{
		view = GetComponent<FindView>();
		view.Initialize();

		drag = GetComponent<FindDrag>();
		drag.Initialize();
	}

	public void SetupFind(FindKinds kind, sFind structure)
	{
		this.kind = kind;
		this.structure = structure;

		view.SetupSprite(structure.mainSprite);
	}

	public sFind GetStructure()
	{
		return structure;
	}

	public void SetCell(ICellController cell)
	{
		this.cell = cell;
	}

	public void SetupEat(sFindEat structure)
	{
		gameObject.AddComponent<FindFeatureEat>();

		eat = GetComponent<FindFeatureEat>();

		SetupFeature(eat, structure);
	}

    public void SetupInstrument(sFindInstrument structure)
    {
        gameObject.AddComponent<FindFeatureInstrument>();

        instrument = GetComponent<FindFeatureInstrument>();

        SetupFeature(instrument, structure);
    }

    public void SetupPotion(sFindPotion structure)
    {
        gameObject.AddComponent<FindFeaturePotion>();

        potion = GetComponent<FindFeaturePotion>();

        SetupFeature(potion, structure);
    }

    public void SetupSeed(sFindSeed structure)
    {
        gameObject.AddComponent<FindFeatureSeed>();

        seed = GetComponent<FindFeatureSeed>();

        SetupFeature(seed, structure);
    }

    public void SetupWeapon(sFindWeapon structure)
    {
        gameObject.AddComponent<FindFeatureWeapon>();

        weapon = GetComponent<FindFeatureWeapon>();

        SetupFeature(weapon, structure);
    }

    public void SetupMod(sFindMod structure)
    {
        gameObject.AddComponent<FindFeatureMod>();

        mod = GetComponent<FindFeatureMod>();

        SetupFeature(mod, structure);
    }

    /// <summary>
    /// Initialize comes first so the feature's find reference is set before Setup stores its data.
    /// </summary>
    private void SetupFeature(IFindFeature feature, sIFindFeature structure)
    {
        feature.Initialize();

        feature.Setup(structure);
    }

	public bool IsOpenedMenu()
	{
		return view.IsOpenedMenu();
	}

	public void CheckCellState()
	{
		// A find not yet placed has no cell, and the call is then skipped.
		if (cell != null) 
		{
			cell.CheckState ();
		}
	}

	public bool IsAvDrop()
	{
		// The && short-circuits: a quest find returns false without asking the cell, and any other
		// find defers to its cell.
		return !structure.isQuest && cell.IsAvDropFind ();
	}
}
