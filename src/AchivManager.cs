/*
 * Scene-persistent singleton that forwards game actions, turns and new-game resets to one
 * achievement container, and hands out a platform processor for store uploads. Initialize must run
 * before Instance is used; isloaded stays false while the three processors are built.
 */
using UnityEngine;

public class AchivManager : IManager
{
    public static AchivManager Instance { private set; get; }
    private AchivProcPC achivProcPC;
    private AchivProcIOS achivProcIOS;
    private AchivProcAndroid achivProcAndroid;

    public AchivesContainer achivesContainer = new AchivesContainer();


    public override void Initialize()
    {
        isloaded = false;

        achivProcAndroid = new AchivProcAndroid();
        achivProcPC = new AchivProcPC();
        achivProcIOS = new AchivProcIOS();

        Instance = this;
        DontDestroyOnLoad(transform.gameObject);
        isloaded = true;
    }

    public void OnStartNewGame()
    {
        achivesContainer.OnStartNewGame();
    }

    public void ProcessAction(AchivActions action)
    {
        achivesContainer.ProcessAchiveAction(action);
    }

    public void ProcessTurn()
    {
        achivesContainer.ProcessTurn();
    }

    /// <summary>
    /// Returns the Android processor; the PC and iOS instances are built but not returned here.
    /// </summary>
    public IAchivProc GetProc()
    {
        return achivProcAndroid;
    }

    public void Setup(lAchives lAchives)
    {
        // A null save leaves the container's default achievement state untouched.
        if(lAchives != null)
        {
            achivesContainer.Setup(lAchives);
        }
    }
}
