/*
 * Cell controller for a troll's inventory slot. Placing a find by drag puts it in the cell place,
 * recomputes the cell state and records the find in the inventory at this cell's index. It then
 * checks the instrument's action against the troll's level and settings, and may play a sound or
 * show a message. Placing on inventory open, and Clear, touch only the cell, not the inventory
 * record.
 */
using UnityEngine;

public class CellControllerTrollInventory : ICellController
{
    /// <summary>
    /// Slot position passed to the inventory when a find is added here or removed from here.
    /// </summary>
    [SerializeField] int index;
    [SerializeField] BuildingCitizenInventory inventory;

    /// <summary>
    /// Accepts any find unless the cell is blocked; the find itself is not inspected.
    /// </summary>
    public override bool IsAvailable(Find f)
    {
        if (state == CellStates.BLOCKED)
            return false;
        return true;
    }
    public override void CheckState()
    {
        // Checks run in priority order, so a cell whose menu is open shows MENU_OPENED even if its
        // instrument is not usable.
        if (state == CellStates.BLOCKED)  state = CellStates.BLOCKED;
        else if (cellPlace.IsFree())      SetState(CellStates.FREE);
        else if (IsOpenedMenu())          SetState(CellStates.MENU_OPENED);
        else if (IsNotWorkingInstrumentInCell())    
                                          SetState(CellStates.NOT_WORK);
        else                              SetState(CellStates.BUSY); 
    }
    /// <summary>
    /// An instrument counts as not working only when its action is not allowed for the troll and
    /// the action is flagged as needing an alarm; a find with no instrument never counts.
    /// </summary>
    bool IsNotWorkingInstrumentInCell()
    {//есть неработающий инструмент в ячейке?
        ITroll        troll = inventory.troll;
        sTrollSettings ts    = TrollsManager.Instance.GetTrollSettings(troll.trollType);
        Find           find  = cellPlace.find;

        if (find.instrument != null)
        {
            sAction strAct = MapManager.Instance.actionDictionary.GetSAction(find.instrument.structure.action);
           
            if(IsAllowedForTroll(troll, strAct, ts)) 
                return false;
            if (true && strAct.isNeedAlarm)
                return true;
        }
        return false;
    }

    public override void PlaceFind(Find find)
    {//вызывается при перетаскивании
        cellPlace.PlaceFind(find);
        CheckState();

        // Only drag placement records the find in the inventory; PlaceFindOnInventoryOpen skips
        // this step.
        inventory.AddFind(index, find);
        CheckAvailabilityForTroll(find);
    }
    void CheckAvailabilityForTroll(Find f)
    {
        ITroll        troll = inventory.troll;
        sTrollSettings ts    = TrollsManager.Instance.GetTrollSettings(troll.trollType);

        if (f.instrument != null)
        {
            CheckAvInstrument(troll, f, ts);
        }
    }

    void CheckAvInstrument(ITroll troll, Find f, sTrollSettings trollSettings)
    {
        sAction strAct = MapManager.Instance.actionDictionary.GetSAction(f.instrument.structure.action);

        // Branches are exclusive. An allowed action plays the switch-on sound. An action in the
        // troll's profile but above its level shows the low-experience message. Otherwise a
        // message appears only when the action needs an alarm, so other actions produce nothing.
        if (IsAllowedForTroll(troll, strAct, trollSettings))
        {
            SoundManager.Instance.Play(Sounds.SwitchOnAction);
        }
        else if (IsNotEnoughExp(troll, strAct, trollSettings))
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(f.GetStructure().fName,
                LSM.S(LocalStrings.MESSAGE_LowExp_d) + strAct.Name + "'", null, false);
        }
        else if (strAct.isNeedAlarm)
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(f.GetStructure().fName,
                LSM.S(LocalStrings.MESSAGE_ActionNotAllowed_d1) + strAct.Name + LSM.S(LocalStrings.MESSAGE_ActionNotAllowed_d2) + troll.GetName_G(), null, false);
        }
    }
    private bool IsNotEnoughExp(ITroll troll, sAction strAct, sTrollSettings trollSettings)
    {//мало опыта для действия. но действие есть в профиле тролля
        // Example: minLevel 3, level 2 and the action in the settings gives true; at level 3 it
        // gives false, and IsAllowedForTroll holds instead.
        return strAct.minLevel > troll.parameters.level && trollSettings.ContainsAction(strAct.actionType);
    }
    bool IsAllowedForTroll(ITroll troll, sAction strAct, sTrollSettings trollSettings)
    {//действие разрешено?
        return strAct.minLevel <= troll.parameters.level && trollSettings.ContainsAction(strAct.actionType);
    }

    public void PlaceFindOnInventoryOpen(Find find)
    {//вызывается при открытии инвентаря
        cellPlace.PlaceFind(find);
        CheckState();
    }
    public override void RemoveFind()
    {
        cellPlace.RemoveFind();
        CheckState();
        // The inventory record is cleared by index after the cell is emptied; Clear below empties
        // the cell only.
        inventory.RemoveFind(index);
    }

    public void Clear()
    {
        cellPlace.RemoveFind();
        CheckState();
    }
}
