/*
 * Gathers the optional room components found on the same GameObject (living, market, workshop,
 * farm, princess) and the upgrade component, hands each a reference back to this building, and
 * passes level changes and resets on to whichever of them are present. Initialize must run first,
 * because it looks up the view, rooms and upgrade that SetLevel, UpdateView and GetSaveStructure
 * later use. Upgrade, Downgrade and a loaded save all change the level through SetLevel. Save data
 * is written into one reused lSavedBuilding and read back by Setup.
 */
using UnityEngine;

public class Building : MonoBehaviour, IAttentionChecker
{
    //---Data---
    [SerializeField]private BuildingTypes buildingType;
	[SerializeField]private int level;
    [SerializeField]private BuildingAnimationController animationController;

    public string descriptionLS;
    public string nameLS;
    public string Description
    {
        get{
            return LangManager.I.S(descriptionLS);
        }
    }

    public BuildingUpgradeBlock upgradeView;
    /// <summary>
    /// Holds only the building's own flag; IsAttention also reports true when the farm room has
    /// news.
    /// </summary>
    private bool isAttention=false;
    public bool isLearnOpened=false;

    //---Parts---
    public BuildingLivingRoom livingRoom{get;private set;}
    public BuildingMarketLogic marketRoom{get;private set;}
    public BuildingWorkshopRoom workshopRoom{get;private set;}
    public BuildingFarmRoom farmRoom{get;private set;}
    public BuildingPrincessRoom princessRoom{get;private set;}
    public BuildingView buildingView{get;private set;}
    public IBuildingUpgrade upgrade{get;private set;}


    /// <summary>
    /// The same instance is refilled and returned on each GetSaveStructure call.
    /// </summary>
    private lSavedBuilding lSavedBuilding = new lSavedBuilding();

    //---Setup---
    public bool isOn {get;private set;}
    public void Initialize(){
        isLearnOpened = false;
        buildingView=GetComponent<BuildingView>();
		buildingView.Initialize();
        animationController.Initialize(this);
        // GetComponent yields null when a part is absent, and every later use of these properties
        // in this class checks for null first.
        upgrade = GetComponent<IBuildingUpgrade>();
        if(upgrade!=null) upgrade.Initialize(this);
        livingRoom =GetComponent<BuildingLivingRoom>();
        if(livingRoom!=null) livingRoom.Initialize(this);
        marketRoom =GetComponent<BuildingMarketLogic>();
        if(marketRoom!=null) marketRoom.Initialize(this);
        workshopRoom = GetComponent<BuildingWorkshopRoom>();
        if (workshopRoom != null) workshopRoom.Initialize(this);
        farmRoom = GetComponent<BuildingFarmRoom>();
        if (farmRoom != null) farmRoom.Initialize(this);
        princessRoom = GetComponent<BuildingPrincessRoom>();
        if (princessRoom != null) princessRoom.Initialize(this);
    }
    public string GetName(){
        return LangManager.I.S(nameLS);
    }
	//---Level---
	public void SetLevel(int level){
		// The order matters: rooms react to the new level before the view redraws, and the upgrade
		// state is reset last.
		this.level = level;
        if(livingRoom!=null) livingRoom.ProcessLevelChange();
        if (marketRoom != null) marketRoom.ProcessLevelChange();
        if (workshopRoom != null) workshopRoom.ProcessLevelChange();
        if (farmRoom != null) farmRoom.ProcessLevelChange();
        if (princessRoom != null) princessRoom.ProcessLevelChange();
        UpdateView();
        if (upgrade != null) upgrade.ResetAfterUpgrade();
    }

    public void SetupUpgradeCells()
    {
        if (upgradeView != null)
        {
            upgradeView.SetupUpgradeCells();
        }
    }

    public void UpdateView(){
		buildingView.UpdateView();
        animationController.UpdateView();
	}
	public int GetLevel(){
		return level;
	}

	public void Upgrade(){
		// Increments before SetLevel, so level 2 becomes 3 and the rooms react to 3; the
		// achievement and level-target notices follow the refresh.
		level++;
		SetLevel(level);
        AchivManager.Instance.ProcessAction(AchivActions.BuildingIsUpdated);
        LevelManager.Instance.ProcessAction(LevelTargetActions.BuildingCompleted);
    }

    public void Downgrade()
    {
        // Clamped at zero, but SetLevel still runs at level 0, so rooms and view refresh even when
        // nothing changed; the upgrade cells are rebuilt afterwards.
        if (level > 0) { level--; }
        SetLevel(level);
        SetupUpgradeCells();
    }

    //---Attention---
    public bool IsAttention()
    {
        return isAttention || (farmRoom!=null && farmRoom.IsNews());
    }
	public void SwitchAttention(bool on){
		isAttention=on;
		UpdateView();
	}

	//---OnOff---
	public void SwitchOn(bool on){
		// TrollWalkerView reads isOn through troll.building to decide whether the troll's walker
		// is visible.
		isOn=on;
		UpdateView();
	}
    public void Reset()
    {
        if (livingRoom != null) livingRoom.Reset();
        if (marketRoom != null) marketRoom.Reset();
        if (workshopRoom != null) workshopRoom.Reset();
        if (farmRoom != null) farmRoom.Reset();
        if (princessRoom != null) princessRoom.Reset();
    }
    public lSavedBuilding GetSaveStructure()
    {
        // The troll-at-home marker state is read from the view, and the upgrade state is null when
        // the building has no upgrade component.
        lSavedBuilding.Setup(level,isOn,buildingView.IsAvTrollAtHomeMarker(),isAttention,isLearnOpened,upgrade!=null ? upgrade.GetUpgradeState() : null);
        return lSavedBuilding;
    }
    public void Setup(lSavedBuilding lSavedBuilding)
    {
        // The flags and marker are restored before SetLevel so that its UpdateView draws with
        // them. upgrade.Setup comes after SetLevel so that SetLevel's final ResetAfterUpgrade call
        // runs before the upgrade state is restored.
        isLearnOpened = lSavedBuilding.isLearnOpened;
        isOn = lSavedBuilding.isAvailable;
        isAttention = lSavedBuilding.isAttention;
        buildingView.SwitchTrollAtHomeMarker(lSavedBuilding.isAvTrollAtHomeMarker);
        SetLevel(lSavedBuilding.level);
        if (upgrade != null) upgrade.Setup(lSavedBuilding);
    }

    public bool IsTrollAtHome()
    {
        // Returns false when the building has no living room.
        return livingRoom!=null && livingRoom.IsTrollAtHome();
    }
}
