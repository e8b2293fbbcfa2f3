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
    /// Links the quest to the screen's view, starts the quest the first time and plays the book's
    /// opening, which then opens the quest screen.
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
        }

        bookAnimation.OpenBook();
    }

    /// <summary>
    /// The quest is over: the book closes into the village and the quest's view goes.
    /// </summary>
    public void CloseBook()
    {
        isActiveQuest = false;
        bookAnimation.CloseBook(null);
    }
}
