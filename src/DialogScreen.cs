/*
 * Base class for dialog screens. Opening shows the object, records the dialog it came from and
 * refreshes the view. Pressing Escape, checked every frame, calls the overridable back handler.
 * The serialized camera's size and position can be saved and later restored. The public isAv flags
 * are not read in this class.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class DialogScreen : MonoBehaviour {

    public bool isAvClock;
    public bool isAvInvCells;
    public bool isAvMenuButton;
    public bool isAvVillageButton;
    public bool isAvMapButton;
    public bool isAvBookButton;
    public bool isAvSceneDialogButton;
    public bool isAvDonateButton;

    public bool isAvCounter;

    public bool isAvCenterButton;

    public bool isAvWeather;
    protected DialogScreen dialogFrom;

    /// <summary>
    /// Until FixCameraPosition or FixCameraSize is called, a restore applies these defaults,
    /// position (0, 0, -10) and size 3.63.
    /// </summary>
    protected Vector3 cameraPosition = new Vector3(0, 0, -10);
    public float cameraSize = 3.63f;

    [SerializeField]
    private Camera camera;

    /// <summary>
    /// UpdateView runs after dialogFrom is set, so an override can already use it.
    /// </summary>
    public virtual void Open(DialogScreen from)
    {
        gameObject.SetActive(true);
        dialogFrom = from;
        UpdateView();
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
    }

    public virtual void Initialize()
    {

    }

    public virtual void UpdateView()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ProcessBackButton();
        }
    }

    public virtual void ProcessBackButton()
    {
        
    }

    public void FixCameraSize()
    {
        cameraSize = camera.orthographicSize;
    }

    public void RestoreCameraSize()
    {
        camera.orthographicSize = cameraSize;
    }

    public void FixCameraPosition()
    {
        cameraPosition = camera.transform.localPosition;
    }

    public void RestoreCameraPosition()
    {
        camera.transform.localPosition = cameraPosition;
    }

    protected void CheckAutoDialogue()
    {
        // The current dialog opens only when the level manager reports that an automatic open is
        // needed.
        if (LevelManager.Instance.IsNeedToAutoOpenDialog())
        {
            ScreenManager.Instance.interfaceBlock.ShowCurrentDialog();
        }
    }
}
