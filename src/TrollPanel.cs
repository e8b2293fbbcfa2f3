/*
 * Forwards panel commands to a TrollPanelTrolls component and tracks whether an inventory is open.
 * Either open method plays a sound and proceeds only when the screen manager's interface block
 * reports an active interface. Closing acts only while the flag is set, so repeated closes play no
 * sound. Initialize must run first, since it hands this panel to the trolls component.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrollPanel : MonoBehaviour
{
    [SerializeField]
    private TrollPanelTrolls trolls;

    /// <summary>
    /// Set by either open method and cleared only by CloseInventory.
    /// </summary>
    public bool isInventoryOpen { get; private set; }
    public void Initialize()
    {
        trolls.Initialize(this);
    }

    public void UpdateView()
    {
        trolls.UpdateView();
    }

    public void Close()
    {
        // The panel is deactivated first, then any open inventory and the animation are closed on
        // the trolls component.
        Hide();
        CloseInventory();
        CloseAnimation();
    }

    public void SelectTroll(ITroll troll)
    {
        trolls.SelectTroll(troll);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void OpenExchangeInventory(ITroll trollFrom, ITroll trollTo)
    {
        // When the interface is blocked, the request is dropped with no sound and the flag
        // unchanged.
        if (ScreenManager.Instance.interfaceBlock.IsActiveInterface())
        {
            SoundManager.Instance.Play(Sounds.BagOpen);
            isInventoryOpen = true;
            trolls.OpenExchangeInventory(trollFrom, trollTo);
        }
    }

    public void OpenInventory()
    {
        if (ScreenManager.Instance.interfaceBlock.IsActiveInterface())
        {
            SoundManager.Instance.Play(Sounds.BagOpen);
            isInventoryOpen = true;
            trolls.OpenInventory();
        }
    }

    public void CloseInventory()
    {
        if (isInventoryOpen)
        {
            SoundManager.Instance.Play(Sounds.BagCLose);
            isInventoryOpen = false;
            trolls.CloseInventory();
        }
    }

    void CloseAnimation()
    {
        trolls.CloseAnimation();
    }

    public void ProcessTurn()
    {
        trolls.ProcessTurn();
    }

    public ITroll GetCurTroll()
    {
        return trolls.GetCurrentTroll();
    }

    public void SwitchAttention(TrollTypes trollType, bool on)
    {
        trolls.SwitchAttention(trollType, on);
    }
    
    public bool IsAttention(TrollTypes trollType)
    {
        return trolls.IsAttention(trollType);
    }
}
