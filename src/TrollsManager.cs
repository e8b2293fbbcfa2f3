/*
 * Singleton that owns the four trolls and sends each turn, save, load, level-up and view request
 * to all of them. Initialize must run first: it sets Instance, takes the factory and message
 * assets from this GameObject, builds the settings dictionary and initializes each troll with its
 * type. Loading first gives every troll a fresh factory record, then applies the saved one. Dead
 * trolls come back in two ways. ProcessTurn revives those holding a tree seed, and WorldTime's
 * weekly ProcessResurrection revives the rest unless the difficulty forbids it.
 */
using UnityEngine;

public class TrollsManager : IManager
{
    public Finder finder;
    public Warrior warrior;
    public Scout scout;
    public Princess princess;

    private TrollDictionary trollDictionary;
    private lTrolls lTrolls = new lTrolls();

    public static TrollsManager Instance
    {
        get;
        private set;
    }
    public TrollsFactory factory
    {
        get;
        private set;
    }
    public TrollsMessagesAssets messageAssets
    {
        get;
        private set;
    }
    public override void Initialize()
    {
        isloaded = false;
        Instance = this;

        factory = GetComponent<TrollsFactory>();
        factory.Initialize();
        messageAssets = GetComponent<TrollsMessagesAssets>();

        // The dictionary is created before the trolls are initialized, and GetTrollSettings (used
        // by the factory) reads from it.
        trollDictionary = new TrollDictionary();
        DontDestroyOnLoad(transform.gameObject);
        InitializeTrolls();

        isloaded = true;

  
      
    }

    private void InitializeTrolls()
    {
        finder.Initialize(TrollTypes.FINDER);
        warrior.Initialize(TrollTypes.WARRIOR);
        scout.Initialize(TrollTypes.SCOUT);
        princess.Initialize(TrollTypes.PRINCESS);
    }


    public void SetupBaseTrolls()
    {
        finder.Setup(factory.CreateNewTroll(TrollTypes.FINDER));
        warrior.Setup(factory.CreateNewTroll(TrollTypes.WARRIOR));
        scout.Setup(factory.CreateNewTroll(TrollTypes.SCOUT));
        princess.Setup(factory.CreateNewTroll(TrollTypes.PRINCESS));
    }

    public ITroll GetTroll(TrollTypes type)
    {
        switch(type)
        {
            case TrollTypes.FINDER:
                return finder;
            case TrollTypes.WARRIOR:
                return warrior;
            case TrollTypes.SCOUT:
                return scout;
            case TrollTypes.PRINCESS:
                return princess;
            default:
                // Any type outside the four returns null, so callers get no troll for it.
                return null;
        }
    }

    public void ProcessTurn()
    {
        // Tree-seed revivals run for all four before any troll's own ProcessTurn, so a troll
        // revived here still takes its turn in the same round.
        CheckResWithTreeSeed(finder);
        CheckResWithTreeSeed(warrior);
        CheckResWithTreeSeed(scout);
        CheckResWithTreeSeed(princess);

        finder.ProcessTurn();
        warrior.ProcessTurn();
        scout.ProcessTurn();
        princess.ProcessTurn();
    }

    private void CheckResWithTreeSeed(ITroll troll)
    {
        if (troll.parameters.IsDead() && troll.inventory.HasFind(FindKinds.TreeSeed))
        {
            CheckRes(troll);
        }
    }

    public sTrollSettings GetTrollSettings(TrollTypes type)
    {
        return trollDictionary.GetTrollSettings(type);
    }

    public lTrolls GetSaveStructure()
    {
        lTrolls.Setup(finder.GetSaveStructure(), warrior.GetSaveStructure(), scout.GetSaveStructure(), princess.GetSaveStructure());

        return lTrolls;
    }

    /// <summary>
    /// Each troll is set up twice, first from a fresh factory record and then from its saved
    /// record.
    /// </summary>
    public void Setup(lTrolls trolls)
    {
        SetupBaseTrolls();

        finder.Setup(trolls.finder);
        warrior.Setup(trolls.warrior);
        scout.Setup(trolls.scout);
        princess.Setup(trolls.princess);
    }

    public void UpdateLevelParameters()
    {
        finder.UpdateLevelParameters();
        warrior.UpdateLevelParameters();
        scout.UpdateLevelParameters();
        princess.UpdateLevelParameters();
    }

    public void UpdateView()
    {
        finder.UpdateView();
        warrior.UpdateView();
        princess.UpdateView();
        scout.UpdateView();
    }

    public void ProcessResurrection()
    {
        // When the difficulty sets isResurrectWithDelevelingOnly, this weekly path does nothing.
        // The tree-seed path in ProcessTurn is not affected.
        if(!DifficultManager.Instance.difLevel.isResurrectWithDelevelingOnly)
        {
            CheckRes(warrior);
            CheckRes(finder);
            CheckRes(scout);
            CheckRes(princess);
        }
    }

    private void CheckRes(ITroll troll)
    {
        if(troll.parameters.isDead)
        {
            // The death animation is stopped before Resurrect. Afterwards the building's current
            // level is applied to it again and the view refreshed, so the revived troll shows its
            // restored state.
            troll.walker.GetView().GetAnimations().StopDeath();
            troll.Resurrect();
            troll.building.SetLevel(troll.building.GetLevel());
            troll.UpdateView();
          
        }
    }

    public bool IsAllGriblersStepped() 
    { 
        // True only when every troll is stepped. A single troll that can still act keeps this
        // false.
        return IsStepped(warrior) && IsStepped(scout) && IsStepped(finder) && IsStepped(princess);
    }

    private bool IsStepped(ITroll troll)
    {
        // Any one condition is enough. For example, a troll with power 3 and health 10 still
        // counts as stepped if its building is off or it is frozen.
        return !troll.building.isOn || troll.parameters.power <= 0 || troll.parameters.isWeb || 
            troll.parameters.health <= 0 || troll.parameters.isFrozen;
    }

    public void SetupPowerBase()
    {
        finder.SetupPowerBase();
        warrior.SetupPowerBase();
        scout.SetupPowerBase();
        princess.SetupPowerBase();
    }
}
