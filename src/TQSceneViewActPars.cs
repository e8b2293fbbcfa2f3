/*
 * Shows the player's side of an action scene: attack and health as pip rows, the bag contents, the
 * localized name of the player's kind, and the scene's available actions. Show and Hide set
 * isActive, so an action chosen while the panel is hidden or fading out is ignored; otherwise the
 * choice goes on to main.ShowRes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQSceneViewActPars : MonoBehaviour 
{
    [SerializeField]
    private TQPlayerParsView attack;

    [SerializeField]
    private TQPlayerParsView health;

    [SerializeField]
    private TQPlayerBagView bag;

    [SerializeField]
    private TQActionsView actions;

    [SerializeField]
    private SmoothlyShowControl smoothlyShowControl;

    [SerializeField]
    private TQSceneViewAct main;

    [SerializeField]
    private Text griblerName;

    private bool isActive;

    public void Initialize()
    {
        smoothlyShowControl.Initialize();
    }

    public void UpdateView(TQQuest quest)
    {
        // Everything is read from quest.curScene and quest.player, so both must be set before this
        // call.
        actions.UpdateView(quest.curScene.GetActions());
        attack.UpdateView(quest.player.props.attack);
        health.UpdateView(quest.player.props.health);
        bag.UpdateView(quest.player.inv);
        griblerName.text = LSMTQ.S(TQManager.Instance.playerDictionary.GetSPlayer(quest.player.props.kind).name);
    }

    public void Show()
    {
        isActive = true;
        smoothlyShowControl.Show();
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        isActive = false;
        smoothlyShowControl.Hide(SwitchOff);
    }

    public void SwitchOff()
    {
        gameObject.SetActive(false);
    }

    public void OnActionSelect(TQActionKinds action)
    {
        if (isActive)
        {
            main.ShowRes(action);
        }
    }
}
