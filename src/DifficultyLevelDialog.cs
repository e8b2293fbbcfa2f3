/*
 * Difficulty dialog. Setup records whether it serves a new game and what to run after closing. The
 * level buttons and the gribler-check toggle change DifficultManager directly, and the view
 * redraws from its current values. Close fades out, then Hide deactivates the dialog, tells the
 * manager and runs the callback only when StartGame set the confirmation flag, so plain closing
 * never starts a game.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DifficultyLevelDialog : MonoBehaviour
{
    [SerializeField] SmoothlyShowControl smoothlyShowControl;
    [SerializeField] LangManagerViewLocalizator localizator;
    [SerializeField] DifficultyLevelChanger buttonCasual;
    [SerializeField] DifficultyLevelChanger buttonNormal;
    [SerializeField] DifficultyLevelChanger buttonHard;
    [SerializeField] DifficultyLevelOption optionCheckGriblerOnTurn;
    [SerializeField] DifficultyLevelOption optionLostFinds;
    [SerializeField] DifficultyLevelOption optionBonuses;

    [SerializeField] Text levelDescr;

    [SerializeField] GameObject options;
    [SerializeField] GameObject buttonConfirm;

    private bool isNewGame;
    private bool confirmStartNewGame;
    private Action AfterClose;

    /// <summary>
    /// Counter for FixLevel: each call decrements it, and the fifth call after Initialize fixes the
    /// level and hides the dialog.
    /// </summary>
    private int tillFix = 5;

    public void Setup(bool isNewGame, Action AfterClose)
    {
        this.isNewGame = isNewGame;
        this.AfterClose = AfterClose;
        // Reset on every Setup, so AfterClose runs only if StartGame is called after this setup.
        confirmStartNewGame = false;
    }

    public void Initialize()
    {
        tillFix = 5;
        smoothlyShowControl.Initialize();
        localizator.LocalizeViews();
    }

    public void StartGame()
    {
        // Hides at once, without the fade that Close uses.
        confirmStartNewGame = true;
        Hide();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        smoothlyShowControl.Show();
        UpdateView();
    }
    public void Hide()
    {
        gameObject.SetActive(false);
        DifficultManager.Instance.CloseDialog();

        if (confirmStartNewGame && AfterClose != null)
        {
            AfterClose();
        }
    }

    public void Close()
    {
        // The main menu is redrawn at once; the dialog itself is hidden only when the fade
        // finishes.
        ScreenManager.Instance.mainMenuScreen.UpdateView();

        SoundManager.Instance.Play(Sounds.ButtonClick);
        smoothlyShowControl.Hide(Hide);
    }

    public void SwitchCasual()
    {
        DifficultManager.Instance.SelectDif(DifKinds.Easy);
        UpdateView();
    }
    public void SwitchNormal()
    {
        DifficultManager.Instance.SelectDif(DifKinds.Norm);
        UpdateView();
    }
    public void SwitchHard()
    {
        DifficultManager.Instance.SelectDif(DifKinds.Hard);
        UpdateView();
    }

    public void SwitchCheckGriblerOnTurn()
    {
        DifficultManager.Instance.options.isCheckGriblersTurns = !DifficultManager.Instance.options.isCheckGriblersTurns;
        UpdateView();
    }
    public void SwitchFindsLoseOnDeath()
    {

    }
    public void SwitchGriblersBonuses()
    {

    }

    public void UpdateView()
    {
        // New-game mode shows only the confirm button; otherwise the options block is shown
        // instead, so the two never appear together.
        options.SetActive(!isNewGame);
        buttonConfirm.SetActive(isNewGame);

        buttonCasual.UpdateView(DifficultManager.Instance.difLevel.difLevel == DifKinds.Easy);
        buttonNormal.UpdateView(DifficultManager.Instance.difLevel.difLevel == DifKinds.Norm);
        buttonHard.UpdateView(DifficultManager.Instance.difLevel.difLevel == DifKinds.Hard);

        optionCheckGriblerOnTurn.UpdateView(DifficultManager.Instance.options.isCheckGriblersTurns);

        levelDescr.text = LSM.S(DifficultManager.Instance.difLevel.description);
    }

    public void SaveSimple()
    {
        GameManager.Instance.SaveWithoutEncr();
        Debug.Log("Save");
    }

    public void FixLevel()
    {
        tillFix--;
        Debug.Log("Fix " + tillFix);
        // Only exactly zero triggers the fix, so later calls keep decrementing without fixing
        // again.
        if (tillFix == 0)
        {
            LevelManager.Instance.curLevel.Fix();
            Hide();
        }
    }
}
