/*
 * A map dialog screen that ties together the sector views, swipe input, troll panel and fight
 * cloud, and forwards calls from the rest of the game to them. Initialize sets up those four
 * parts. Open plays a sound, remembers the previous screen, shows the panel and refreshes the
 * trolls and sectors. Sector action overlays are shown or closed depending on which troll is
 * selected and whether it is the player's turn, and camera centering is passed to the swipe
 * controller.
 */
using System;
using UnityEngine;

public class MapScreen : DialogScreen {

    [SerializeField]
    private SectorsView sectors;
    [SerializeField]
    private SwipeController swipeController;
    [SerializeField]
    private TrollPanel trollPanel;
    [SerializeField]
    private FightCloud fightCloud;

    public override void Open(DialogScreen from) {
        SoundManager.Instance.Play(Sounds.OpenMap);
        dialogFrom = from;
        trollPanel.Show();
        gameObject.SetActive(true);
        TrollsManager.Instance.UpdateView();
        UpdateView();
    }

    public override void Initialize() {
        sectors.Initialize();
        swipeController.Initialize();
        trollPanel.Initialize();
        fightCloud.Initialize();
    }

    public void UpdateTrollPanel() {
        trollPanel.UpdateView();
    }

    public override void UpdateView() {
        trollPanel.UpdateView();
        sectors.UpdateView();
    }

    public override void Close() {
        // Closing tears down walker animations, sector actions, modal dialogs and the inventory
        // before deactivating, so none of them stays active behind the next screen.
        MapManager.Instance.walkersManager.CloseAnimations();
        CloseActions();
        ScreenManager.Instance.interfaceBlock.CloseAllModalDialogs();
        trollPanel.CloseInventory();
        gameObject.SetActive(false);
    }

    public void CloseToVillage() {
    }

    public void ProcessTurn() {
        trollPanel.ProcessTurn();
        UpdateView();
    }

    public void GenerateMap() {
        sectors.GenerateMap();
    }

    public void CloseActionsIfSelected(ITroll troll) {
        // Actions close only for the selected troll during the player's turn; calls for other
        // trolls leave the overlay alone.
        if (troll.walker.isSelected && GameManager.Instance.IsPlayerTurn()) {
            sectors.CloseActions();
        }
    }

    public void CloseActions() {
        sectors.CloseActions();
    }

    public void ShowActionsForCurrentTroll() {
        sectors.ShowActions(trollPanel.GetCurTroll());
    }

    public ITroll GetCurTroll() {
        return trollPanel.GetCurTroll();
    }

    public void SelectTroll(ITroll troll) {
        trollPanel.SelectTroll(troll);
    }

    public void ShowActionsIfSelected(ITroll troll) {
        if (troll.walker.isSelected && GameManager.Instance.IsPlayerTurn()) {
            // Centers on the troll and shows its actions only when it is selected during the
            // player's turn; otherwise nothing happens.
            CenterMap(troll.walker.GetTrollMapCoord(), null);
            sectors.ShowActions(troll);
        } else {
        }
    }

    public void CenterMap(GameObject go, Action AfterCenter) {
        swipeController.CenterMap(go, AfterCenter);
    }

    /// <summary>
    /// This overload passes dontStop as false to the swipe controller.
    /// </summary>
    public void CenterMap(Vector3 target, Action AfterCenter = null) {
        swipeController.CenterMap(target, AfterCenter, false);
    }

    public void CenterMap(Vector3 target, Action AfterCenter, bool dontStop) {
        swipeController.CenterMap(target, AfterCenter, dontStop);
    }

    public bool IsOpened() {
        // activeSelf reflects only this object's own active flag, not whether its parents are
        // active.
        return gameObject.activeSelf;
    }

    public void OpenVillageDestroyInfo(AttackResult result) {


    }

    public void ShowFightCloud(Vector3 pos, FightCloudTypes type) {
        fightCloud.Show(pos, type);
    }

    public TrollPanel GetTrollPanel() {
        return trollPanel;
    }

    public override void ProcessBackButton() {
        // The back button is ignored while a donate dialog is active; otherwise it returns to the
        // village screen.
        if (DonateManager.Instance.isActiveDialog) {
            return;
        }
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
    }

}
