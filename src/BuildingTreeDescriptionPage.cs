/*
 * Runs the tree building's upgrade page: a set of cells whose FREE or ACTIVE states are loaded
 * from and saved to a three-entry int array, and an upgrade path that raises the building's level,
 * plays an animation, heals three troll units and shows a message for the new level. Initialize
 * must run before FindHasBeenAdded, which works on the building stored there.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingTreeDescriptionPage : MonoBehaviour {

    [SerializeField]
    private CellControllerTree[] cells;

    Building building;

    [SerializeField]
    private BuildingTreeDialog dialog;

    [SerializeField]
    private BuildingUpgradeAnimation upgradeAnimation;

    [SerializeField]
    private BuildingInfo info;

    /// <summary>
    /// Cells are initialized before Reset sets them all FREE. The building is stored before the
    /// animation receives it.
    /// </summary>
    public void Initialize(Building building)
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].Initialize();
        }
        Reset();
        this.building = building;
        upgradeAnimation.Initialize(building);
    }

    public void Close()
    {
        upgradeAnimation.Stop();
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void UpdateView()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].CheckState();
        }
    }

    /// <summary>
    /// The building is upgraded first, so the level parameters and CheckUpgradeMessage, which runs
    /// last, both see the new level.
    /// </summary>
    public void FindHasBeenAdded()
    {
        building.Upgrade();
        upgradeAnimation.Play();
        TrollsManager.Instance.UpdateLevelParameters();
        CureGriblers();
        info.PlayUpgradeLevel();
        CheckUpgradeMessage();
    }

    private void CheckUpgradeMessage()
    {
        // Only levels 1, 2 and 3 have a message; any other level shows nothing.
        if (building.GetLevel() == 1)
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_TreeUpgrade1Level_h), LSM.S(LocalStrings.MESSAGE_TreeUpgrade1Level_d), null, true);
        }
        if (building.GetLevel() == 2)
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_TreeUpgrade2Level_h), LSM.S(LocalStrings.MESSAGE_TreeUpgrade2Level_d), null, true);
        }
        if (building.GetLevel() == 3)
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_TreeUpgrade3Level_h), LSM.S(LocalStrings.MESSAGE_TreeUpgrade3Level_d), null, true);
        }
    }

    private void CureGriblers()
    {
        TrollsManager.Instance.finder.Cure(5);
        TrollsManager.Instance.warrior.Cure(5);
        TrollsManager.Instance.scout.Cure(5);
    }

    public void SetupActiveCells(int num)
    {
        // Only the first three cells are set: for num 2, cells 0 and 1 become ACTIVE and cell 2
        // FREE.
        for (int i = 0; i < 3; i++)
        {
            cells[i].SetState(i < num ? CellStates.ACTIVE : CellStates.FREE);
        }
    }

    public void Reset()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].SetState(CellStates.FREE);
        }
    }

    public void Setup(lSavedBuilding savedBuilding)
    {
        for (int i = 0; i < 3; i++)
        {
            // A saved 1 means FREE and any other value means ACTIVE, the reverse of
            // GetUpgradeState's encoding.
            cells[i].SetState(savedBuilding.upgradeState[i] == 1 ? CellStates.FREE : CellStates.ACTIVE);
        }
    }

    public virtual int[] GetUpgradeState()
    {
        int[] state = new int[3];
        for (int i = 0; i < 3; i++)
        {
            // Any state other than FREE is written as 0, so Setup reloads it as ACTIVE.
            state[i] = cells[i].state == CellStates.FREE ? 1 : 0;
        }
        return state;
    }
}
