using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The interface over the screens: clock, village cells, navigation buttons with their attention
/// marks, the saved griblers counter, weather, message windows, find menu, donate dialog, scene
/// dialogs and titles. Each screen's isAv flags say which parts it shows; the level and an open
/// scene dialog narrow that further.
/// </summary>
public class InterfaceBlock : MonoBehaviour
{

    public InterfaceCells cells;

    [SerializeField] ClockView clock;
    [SerializeField] ModalDialog modalDialog;
    [SerializeField] FindMenu findMenu;
    [SerializeField] DonateDialog donateDialog;
    [SerializeField] InterfaceTitles titles;
    [SerializeField] Transform placeForTitles;
    [SerializeField] Transform placeForDialog;

    [SerializeField] GameObject buttonMenu;
    [SerializeField] GameObject buttonVillage;
    [SerializeField] GameObject buttonMap;
    [SerializeField] GameObject buttonBook;
    [SerializeField] GameObject buttonSceneDialog;
    [SerializeField] GameObject buttonDonate;
    [SerializeField] GameObject buttonCenter;

    [SerializeField] GameObject attentionMap;
    [SerializeField] GameObject attentionBook;
    [SerializeField] GameObject attentionVillage;

    [SerializeField] GameObject counter;
    [SerializeField] Text counterText;

    [SerializeField] GameObject weather;
    [SerializeField] SpriteRenderer weatherImage;
    /// <summary>
    /// One sprite per WeatherTypes value, in its order.
    /// </summary>
    [SerializeField] Sprite[] weatherSprites;

    private bool isMapAttention;
    private bool isBookAttention;

    /// <summary>
    /// Messages asked for while another one is open; each is shown when the one before closes.
    /// </summary>
    private Queue<Action> waitingMessages = new Queue<Action>();

    private lInterface lInterface = new lInterface();

    /// <summary>
    /// Runs on every new or loaded game: the village cells start empty and every attention mark and
    /// message is cleared.
    /// </summary>
    public void Initialize()
    {
        StopAllCoroutines();
        CloseAllModalDialogs();
        // The menu may hang on a find that is about to be destroyed with the cells.
        CloseFindMenu();

        clock.Initialize();
        cells.Initialize();

        isMapAttention = false;
        isBookAttention = false;
    }

    #region Messages

    public void OpenModalDialog(string header, string text, Action OnAccept = null, bool isGood = false, float delay = 0f)
    {
        if (delay > 0f && gameObject.activeInHierarchy)
        {
            StartCoroutine(OpenModalDialogCor(header, text, OnAccept, isGood, delay));
        }
        else
        {
            AddModalDialog(header, text, OnAccept, isGood);
        }
    }

    private IEnumerator OpenModalDialogCor(string header, string text, Action OnAccept, bool isGood, float delay)
    {
        yield return new WaitForSeconds(delay);
        AddModalDialog(header, text, OnAccept, isGood);
    }

    private void AddModalDialog(string header, string text, Action OnAccept, bool isGood)
    {
        if (modalDialog.IsOpened())
        {
            waitingMessages.Enqueue(() => modalDialog.Show(header, text, OnAccept, isGood, ShowNextModalDialog));
        }
        else
        {
            modalDialog.Show(header, text, OnAccept, isGood, ShowNextModalDialog);
        }
    }

    private void ShowNextModalDialog()
    {
        if (!modalDialog.IsOpened() && waitingMessages.Count > 0)
        {
            waitingMessages.Dequeue()();
        }
    }

    /// <summary>
    /// Closes the open message and drops the waiting ones, running none of their actions.
    /// </summary>
    public void CloseAllModalDialogs()
    {
        waitingMessages.Clear();
        modalDialog.Hide();
    }

    #endregion

    public ClockView GetClock()
    {
        return clock;
    }

    /// <summary>
    /// Input on the screens is taken only while no message, donate or scene dialog is open.
    /// </summary>
    public bool IsActiveInterface()
    {
        return !modalDialog.IsOpened()
          && !DonateManager.Instance.isActiveDialog
          && !DialogManager.Instance.isActiveDialog;
    }

    #region Visibility

    /// <summary>
    /// A part is shown when the screen has it and the level allows it. While a scene dialog is open
    /// the buttons are hidden and the clock can't be pressed.
    /// </summary>
    public void SetupVisibility(DialogScreen screen)
    {
        bool isDialog = DialogManager.Instance.isActiveDialog;
        Level level = LevelManager.Instance.curLevel;

        clock.Setup(!isDialog, screen.isAvClock && LevelManager.Instance.IsAvClock());
        cells.gameObject.SetActive(screen.isAvInvCells);

        buttonMenu.SetActive(screen.isAvMenuButton && !isDialog);
        buttonVillage.SetActive(screen.isAvVillageButton && !isDialog);
        buttonMap.SetActive(screen.isAvMapButton && !isDialog);
        buttonBook.SetActive(screen.isAvBookButton && LevelManager.Instance.IsAvBookOfRecipes() && !isDialog);
        buttonSceneDialog.SetActive(screen.isAvSceneDialogButton && level != null && level.dialog != null && !isDialog);
        buttonDonate.SetActive(screen.isAvDonateButton && DonateManager.Instance.isMinLevelForDonateIsAchived && !DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck() && !isDialog);
        buttonCenter.SetActive(screen.isAvCenterButton && !isDialog);

        counter.SetActive(screen.isAvCounter && level != null && level.IsAvCounter());
        weather.SetActive(screen.isAvWeather && level != null && level.IsAvWeather());

        UpdateMarks();
    }

    /// <summary>
    /// Applies the visibility again for the current screen, as after a purchase or level change.
    /// </summary>
    public void UpdateVisibility()
    {
        SetupVisibility(ScreenManager.Instance.currentScreen);
    }

    public void UpdateView()
    {
        UpdateVisibility();
    }

    private void UpdateMarks()
    {
        attentionMap.SetActive(isMapAttention);
        attentionBook.SetActive(isBookAttention);
        attentionVillage.SetActive(IsVillageAttention());

        Level level = LevelManager.Instance.curLevel;
        if (level != null)
        {
            counterText.text = level.GetSavedGriblers() + "/" + level.GetSavedGriblersNeeded();
        }

        UpdateWeather();
    }

    private bool IsVillageAttention()
    {
        return WorldManager.Instance.village.IsNews();
    }

    public void UpdateWeather()
    {
        weatherImage.sprite = weatherSprites[(int)WeatherManager.Instance.weather.weatherType];
    }

    public void SwitchAttentionForMapButton(bool on)
    {
        isMapAttention = on;
        UpdateMarks();
    }

    public void SwitchAttentionForBookButton(bool on)
    {
        isBookAttention = on;
        UpdateMarks();
    }

    #endregion

    #region Buttons (named in the scene)

    public void OpenMenu()
    {
        if (IsActiveInterface())
        {
            SoundManager.Instance.Play(Sounds.ButtonClick);
            ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mainMenuScreen);
        }
    }

    public void OpenVillage()
    {
        if (IsActiveInterface())
        {
            ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
        }
    }

    public void OpenMap()
    {
        if (IsActiveInterface())
        {
            isMapAttention = false;
            ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mapScreen);
        }
    }

    public void OpenBook()
    {
        if (IsActiveInterface())
        {
            isBookAttention = false;
            SoundManager.Instance.Play(Sounds.BookOpen);
            ScreenManager.Instance.OpenScreen(ScreenManager.Instance.bookOfRecipes);
        }
    }

    public void OpenSceneDialog()
    {
        if (IsActiveInterface())
        {
            ShowCurrentDialog();
        }
    }

    public void OpenDonate()
    {
        if (IsActiveInterface())
        {
            SoundManager.Instance.Play(Sounds.ButtonClick);
            OpenDonateDialog(DonateDialogKinds.baseDonate);
        }
    }

    /// <summary>
    /// Centres the map on the selected troll.
    /// </summary>
    public void CenterMap()
    {
        ITroll troll = ScreenManager.Instance.mapScreen.GetCurTroll();
        if (IsActiveInterface() && troll != null)
        {
            ScreenManager.Instance.mapScreen.CenterMap(troll.walker.GetTrollMapCoord());
        }
    }

    public void OnCounterClick()
    {
        OpenModalDialog(LSM.S(LocalStrings.MESSAGE_PeasantCounterOnClick_h), LSM.S(LocalStrings.MESSAGE_PeasantCounterOnClick_d), null, true);
    }

    #endregion

    /// <summary>
    /// Shows the current level's scene dialog, unless one is open already.
    /// </summary>
    public void ShowCurrentDialog()
    {
        if (DialogManager.Instance.isActiveDialog || LevelManager.Instance.curLevel == null)
        {
            return;
        }
        SceneDialog dialog = LevelManager.Instance.GetCurrentDialog();
        if (dialog != null)
        {
            DialogManager.Instance.GetDialogScreen(placeForDialog).Show(dialog);
            UpdateVisibility();
        }
    }

    public void OpenFindMenu(Find find)
    {
        findMenu.Show(find);
    }

    public void CloseFindMenu()
    {
        findMenu.Close();
    }

    public void OpenDonateDialog(DonateDialogKinds kind)
    {
        donateDialog.Initialize();
        donateDialog.Show(kind);
    }

    public void OpenTitles()
    {
        titles.PlayOpenTitles();
    }

    public Transform GetPlaceForTitles()
    {
        return placeForTitles;
    }

    public lInterface GetSaveStructure()
    {
        lInterface.Setup(isMapAttention, isBookAttention, IsVillageAttention(), clock.IsAttention());
        return lInterface;
    }

    /// <summary>
    /// The village mark follows the buildings' news, so only the other marks are restored.
    /// </summary>
    public void Setup(lInterface data)
    {
        if (data == null)
        {
            return;
        }
        isMapAttention = data.isMapButtonAttention;
        isBookAttention = data.isBookAttention;
        if (data.isClockAttention)
        {
            clock.ShowAttention();
        }
        else
        {
            clock.HideAttention();
        }
        UpdateView();
    }
}
