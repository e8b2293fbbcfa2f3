/*
 * Switches between two tab objects in a donated view and shows the page number as "n/2";
 * Initialize resets to the first tab, and UpdateView re-applies the current one.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingCitizenBagTabSwitcher : ICitizenDonatedView
{

    [SerializeField]
    GameObject bg;
    [SerializeField]
    GameObject tab1;
    [SerializeField]
    GameObject tab2;
    [SerializeField]
    Text label;
    [SerializeField]
    SimpleButton bRight;

    [SerializeField]
    SimpleButton bLeft;
    public int curTab;

    public override void Initialize()
    {
        SwitchFirst();
    }

    override public void UpdateView()
    {
        ShowCurTab();
    }

    public void SwitchFirst() {
        curTab = 0;
        ShowCurTab();
    }

    public void Right() {
        // Either arrow flips curTab between 0 and 1, so with two tabs both directions land on the
        // other tab; any value above 0 goes back to 0.
        if (curTab > 0) curTab = 0;
        else curTab = 1;
        ShowCurTab();
    }
    public void Left()
    {
        if (curTab > 0) curTab = 0;
        else curTab = 1;
        ShowCurTab();
    }

    private void ShowCurTab() {
        tab1.gameObject.SetActive(curTab == 0);
        tab2.gameObject.SetActive(curTab == 1);
        UpdateLabel();
    }


    private void UpdateLabel() {
        // curTab 0 shows "1/2" and curTab 1 shows "2/2".
        label.text = (curTab+1).ToString() + "/2";
    }
}
