/*
 * Persistent singleton that supplies dialog data and builds or tears down the dialog view.
 * GetDialogScreen sets isActiveDialog, loads the prefab from dialogPrefabPath and attaches it
 * under the given parent; DestroyDiaogScreen reverses this, frees prefab memory and refreshes the
 * interface block for the current screen. OnFinishDialog hands the turn back to the player, lets
 * the level react and then saves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DialogManager : IManager
{
    public static DialogManager Instance { private set; get; }


    [SerializeField]
    private string dialogPrefabPath;

    private SceneDialogScenario scenario;
    private SceneDialogPartyDictionary partyDictionary;

    public bool isActiveDialog = false;

    public override void Initialize()
    {
        isloaded = false;
        isActiveDialog = false;
        Instance = this;
        DontDestroyOnLoad(transform.gameObject);

        scenario = new SceneDialogScenario();
        partyDictionary = new SceneDialogPartyDictionary();
        isloaded = true;
    }


    public SceneDialog GetDialog(int num)
    {
        return scenario.GetDialog(num);
    }

    public SceneDialogParty GetParty(SceneDialogPartyKinds kind)
    {
        return partyDictionary.GetParty(kind);
    }

    public SceneDialogView GetDialogScreen(Transform parent)
    {
        isActiveDialog = true;
        GameObject go = PrefabLoader.GetPrefab(dialogPrefabPath);
        SceneDialogView script = go.GetComponent<SceneDialogView>();
        script.Initialize();
        // Assigning Transform.parent keeps the world transform, so scale and position are reset
        // afterwards to sit at the parent's origin with unit scale.
        go.transform.parent = parent;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        return script;
    }

    public void DestroyDiaogScreen(GameObject go)
    {
        Destroy(go);
        PrefabLoader.ClearMemory();
        isActiveDialog = false;
        ScreenManager.Instance.interfaceBlock.SetupVisibility(ScreenManager.Instance.currentScreen);
    }

    public void OnFinishDialog()
    {
        GameManager.Instance.gameState = GameStates.PlayerTurn;
        LevelManager.Instance.AfterDialogShowed();
        GameManager.Instance.Save();
    }

}
