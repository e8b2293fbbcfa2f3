/*
 * Next-turn clock button. A click ends the turn if the moon isn't moving, it's the player's turn
 * and the clock is active; it may first ask for confirmation when not every gribler has stepped.
 * The turn then advances the world day and redraws the weekday. MoveMoon sets isMove, which blocks
 * turns until FinishMove clears it from the animator state's exit.
 */
using UnityEngine;

public class ClockView : MonoBehaviour, IAttentionChecker
{
    [SerializeField] Animator moonAnimation;
    [SerializeField] Sprite[] spriteWeekDays;
    [SerializeField] SpriteRenderer bg;
    [SerializeField] AttentionMarkerView attentionMarker;
    [SerializeField] ViewActiveColorController viewActiveColorController;
    [SerializeField] Shining shining; 

    /// <summary>
    /// True while the moon animation runs; IsAvNextTurn refuses a turn while it is set.
    /// </summary>
    public bool isMove;

    private bool isShowAttentionUntillPress;
    private bool isActive;

    public void Initialize()
	{
        shining.Initialize();
        SetupDayOfWeek();
        attentionMarker.Initialize(this);
        viewActiveColorController.Initialize();

        isMove = false;
    }
    public void OnMouseUp()
    {
        if (IsAvNextTurn()) 
        {
            if (DifficultManager.Instance.options.isCheckGriblersTurns)
            {
                CheckGriblersSteps();
            }
            else
            {
                NextTurn();
            }
        }        
    }

    void CheckGriblersSteps()
    {
        if (TrollsManager.Instance.IsAllGriblersStepped() == false)
        {
            // NextTurn is passed as the dialog callback, so the turn ends only if the player
            // confirms.
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_TurnConfirm_h), LSM.S(LocalStrings.MESSAGE_TurnConfirm_d), NextTurn, true);
        }
        else
        {
            NextTurn();
        }
    }
    
    bool IsAvNextTurn()
    {
        return (isMove == false && GameManager.Instance.IsPlayerTurn() && isActive);
    }
    public void NextTurn()
    {
        shining.Shine();

        // The inventory is closed and the map screen opened before the turn is finished.
        ScreenManager.Instance.mapScreen.GetTrollPanel().CloseInventory();

        if (!ScreenManager.Instance.mapScreen.IsOpened())
            ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mapScreen);

        SoundManager.Instance.Play(Sounds.ButtonNextTurn);
        GameManager.Instance.FinishPlayerTurn();
        ScreenManager.Instance.mapScreen.CloseActions();
        WorldManager.Instance.NextDay();
        // Attention set by ShowAttention lasts only until the next turn.
        isShowAttentionUntillPress = false;
        attentionMarker.Check();
        SetupDayOfWeek();
    }

    public void MoveMoon()
    {
        shining.SwitchOffSlowly();
        isMove = true;
        // The speed is set before the move flag so the animation starts at the computed rate.
        moonAnimation.speed = ClockViewSpeedCalc.GetClockSpeed();
        moonAnimation.SetBool("isMove", true);
    }
    public void FinishMove()
    {
        isMove = false;
    }

    public void SetupDayOfWeek()
    {
        // dayOfWeek indexes spriteWeekDays directly, so the array needs a sprite for every value
        // it can take.
        bg.sprite = spriteWeekDays[WorldManager.Instance.worldTime.dayOfWeek];
    }

    public void UpdateView()
    {
        viewActiveColorController.UpdateView();
        SetupDayOfWeek();
        attentionMarker.Check();
    }

    public void ShowAttention()
    {
        isShowAttentionUntillPress = true;
        UpdateView();
    }
    public void HideAttention()
    {
        isShowAttentionUntillPress = false;
        UpdateView();
    }

    public bool IsAttention()
    {
        return isShowAttentionUntillPress;
    }

    public void Setup(bool isActive, bool isVis)
    {
        // Visibility and clickability are separate: a visible but inactive clock shows inactive
        // colors and ignores clicks.
        gameObject.SetActive(isVis);
        this.isActive = isActive;
        viewActiveColorController.Setup(isActive);
        UpdateView();
    }
}
