using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The text quest (a quest level's book): its dictionaries, the quest in progress and the
/// controller that links it to the scene view. A quest level starts its quest when the level is set
/// up (StartNewQuest); the book opens after the level's dialog (OpenBook) and closes when the quest
/// finishes (CloseBook).
/// </summary>
public class TQManager : IManager
{
    public static TQManager Instance { get; private set; }

    [SerializeField]
    private TQController questController;

    [SerializeField]
    private TQOpeningBookAnimation bookAnimation;

    public TQActionsDictionary actionsDictionary { get; private set; }
    public TQPlayerDictionary playerDictionary { get; private set; }
    public TQFindsDictionary findsDictionary { get; private set; }

    public TQController controller
    {
        get { return questController; }
    }

    /// <summary>
    /// True from the start of a quest until its book closes; the quest screen keeps its view while
    /// it is set.
    /// </summary>
    public bool isActiveQuest { get; private set; }

    private TQQuest quest;

    /// <summary>
    /// Progress read from a save, put back when the book opens again.
    /// </summary>
    private lTextQuest loadedQuest;

    private lTextQuest saveStructure = new lTextQuest();

    /// <summary>
    /// The scene classes of quest 1, as TQQuest1 registers them, so the scene in progress can be
    /// saved by its kind.
    /// </summary>
    private static readonly IDictionary<Type, TQSceneKinds> SCENE_KINDS = new Dictionary<Type, TQSceneKinds>
    {
        { typeof(TQ_Q1S0_intro), TQSceneKinds.q1s0_intro },
        { typeof(TQ_Q1S1_torture), TQSceneKinds.q1s1_torture },
        { typeof(TQ_Q1S2_guard), TQSceneKinds.q1s2_guard },
        { typeof(TQ_Q1S3_prison_inside), TQSceneKinds.q1s3_prison_inside },
        { typeof(TQ_Q1S4_prison_inside_leader), TQSceneKinds.q1s4_prison_inside_leader },
        { typeof(TQ_Q1S5_prison_outside), TQSceneKinds.q1s5_prison_outside },
        { typeof(TQ_Q1S6_tonnel), TQSceneKinds.q1s6_tonnel },
        { typeof(TQ_Q1S7_bookworm), TQSceneKinds.q1s7_bookworm },
        { typeof(TQ_Q1S8_final), TQSceneKinds.q1s8_final },
        { typeof(TQ_Q1S_Death), TQSceneKinds.q1s_death }
    };

    /// <summary>
    /// Runs again on every new or loaded game, which drops any quest of the game before.
    /// </summary>
    public override void Initialize()
    {
        isloaded = false;
        Instance = this;

        DontDestroyOnLoad(transform.gameObject);

        actionsDictionary = new TQActionsDictionary();
        playerDictionary = new TQPlayerDictionary();
        findsDictionary = new TQFindsDictionary();

        quest = null;
        isActiveQuest = false;
        loadedQuest = null;

        isloaded = true;
    }

    /// <summary>
    /// The quest's scenes are built and it is linked to the controller; it starts playing when the
    /// book opens.
    /// </summary>
    public void StartNewQuest(TQQuest quest)
    {
        this.quest = quest;
        quest.Initialize();
        quest.SetupController(controller);
        isActiveQuest = true;
    }

    /// <summary>
    /// Links the quest to the screen's view, starts the quest the first time (or goes on from a
    /// loaded game's progress) and plays the book's opening, which then opens the quest screen.
    /// </summary>
    public void OpenBook()
    {
        if (quest == null || !isActiveQuest)
        {
            return;
        }
        TQSceneView sceneView = ScreenManager.Instance.tqScreen.GetQuestView();
        sceneView.SetupController(controller);
        controller.Setup(quest, sceneView);
        quest.SetupController(controller);

        if (quest.isActive)
        {
            controller.UpdateView();
        }
        else
        {
            quest.StartQuest();
            RestoreLoadedQuest();
        }

        bookAnimation.OpenBook();
    }

    /// <summary>
    /// The quest is over: the book closes into the village and the quest's view goes.
    /// </summary>
    public void CloseBook()
    {
        isActiveQuest = false;
        loadedQuest = null;
        bookAnimation.CloseBook(null);
    }

    #region Save and load

    /// <summary>
    /// The same instance is refilled on every call. Progress loaded but not yet put back (the book
    /// was not opened since) is saved as it was loaded.
    /// </summary>
    public lTextQuest GetSaveStructure()
    {
        if (loadedQuest != null && (quest == null || !quest.isActive))
        {
            return loadedQuest;
        }
        bool isStarted = quest != null && quest.isActive && quest.player != null && quest.curScene != null;
        if (!isStarted)
        {
            saveStructure.Setup(isActiveQuest, false, 0, 0, 0, null, null);
            return saveStructure;
        }
        saveStructure.Setup(isActiveQuest, true, (int)GetSceneKind(quest.curScene),
            quest.player.props.health, quest.player.props.attack, GetFinds(), GetAttributes());
        return saveStructure;
    }

    /// <summary>
    /// Keeps a started quest's progress; it is put back when the quest level's book opens, whether
    /// the level starts its quest before or after this call.
    /// </summary>
    public void Setup(lTextQuest loaded)
    {
        loadedQuest = (loaded != null && loaded.isActive && loaded.isStarted) ? loaded : null;
    }

    private void RestoreLoadedQuest()
    {
        lTextQuest loaded = loadedQuest;
        loadedQuest = null;
        if (loaded == null || quest.player == null)
        {
            return;
        }
        TQPlayerProps props = quest.player.props;
        props.health = Mathf.Clamp(loaded.health, 0, TQPlayerProps.healthMax);
        props.attack = Mathf.Clamp(loaded.attack, 0, TQPlayerProps.attackMax);
        quest.player.ClearInv();
        if (loaded.finds != null)
        {
            for (int i = 0; i < loaded.finds.Length; i++)
            {
                quest.player.AddFind((TQFindKinds)loaded.finds[i]);
            }
        }
        quest.attributes.Clear();
        if (loaded.attributes != null)
        {
            for (int i = 0; i < loaded.attributes.Length; i++)
            {
                quest.attributes.AddAttr(loaded.attributes[i], true);
            }
        }
        TQSceneKinds scene = (TQSceneKinds)loaded.scene;
        if (Enum.IsDefined(typeof(TQSceneKinds), scene) && SCENE_KINDS.Values.Contains(scene) && scene != GetSceneKind(quest.curScene))
        {
            quest.OpenScreen(scene);
        }
        else
        {
            quest.UpdateCurScene();
        }
    }

    private static TQSceneKinds GetSceneKind(TQScene scene)
    {
        TQSceneKinds kind;
        if (scene != null && SCENE_KINDS.TryGetValue(scene.GetType(), out kind))
        {
            return kind;
        }
        return TQSceneKinds.q1s0_intro;
    }

    private int[] GetFinds()
    {
        List<int> finds = new List<int>();
        foreach (TQFindKinds find in Enum.GetValues(typeof(TQFindKinds)))
        {
            if (quest.player.IsFind(find))
            {
                finds.Add((int)find);
            }
        }
        return finds.ToArray();
    }

    private string[] GetAttributes()
    {
        List<string> attributes = new List<string>();
        foreach (KeyValuePair<string, bool> pair in quest.attributes.attributesBool)
        {
            if (pair.Value)
            {
                attributes.Add(pair.Key);
            }
        }
        return attributes.ToArray();
    }

    #endregion
}
