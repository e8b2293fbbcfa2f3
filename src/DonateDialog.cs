/*
 * Donation dialog. On initialization and on closing it checks online for a purchase and refreshes
 * the current screen. Show sets the price and a description by dialog kind before fading in. The
 * donate buttons pass AfterDonate, which fades the dialog out and thanks the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class DonateDialog : MonoBehaviour
{
    [SerializeField] SmoothlyShowControl smoothlyShowControl;
    [SerializeField] LangManagerViewLocalizator localizator;
    [SerializeField] Text description;
    [SerializeField] Text price;

    public void Initialize()
    {
        CheckDonation();
        smoothlyShowControl.Initialize();
        localizator.LocalizeViews();
    }
    private void CheckDonation()
    {
        // The online check runs only when no purchase is found offline and a connection exists;
        // otherwise nothing is refreshed.
        if(!DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck() && NetworkManager.Instance.IsInternetConnection())
        {
            Debug.Log("not donated");
            DonateManager.Instance.CheckDonationOnline();
            ScreenManager.Instance.currentScreen.UpdateView();
        }
    }

    public void Show(DonateDialogKinds kind)
    {
        SetupPrice();
        SetupDescrition(kind);
        gameObject.SetActive(true);
        smoothlyShowControl.Show();
    }

    private void SetupPrice()
    {
        price.text = DonateManager.Instance.GetPrice();
    }

    private void SetupDescrition(DonateDialogKinds kind)
    {
        // A kind not listed here keeps whatever description text was set last.
        switch (kind)
        {
            case DonateDialogKinds.baseDonate:
                description.text = LSM.S(LocalStrings.MESSAGE_Donate_d);
                break;
            case DonateDialogKinds.level11:
                description.text = LSM.S(LocalStrings.MESSAGE_Donation_11Level);
                break;
            case DonateDialogKinds.level16:
                description.text = LSM.S(LocalStrings.MESSAGE_Donation_16Level);
                break;
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        DonateManager.Instance.CloseDonateDialog();
    }

    public void Close()
    {
        CheckDonation();
        SoundManager.Instance.Play(Sounds.ButtonClick);
        smoothlyShowControl.Hide(Hide);
    }
    
    public void HelpPlayMarket()
    {
        DonateManager.Instance.Donate(DonateVars.review, AfterDonate);
        SayThanks();
    }
    public void Help1()
    {
        DonateManager.Instance.Donate(DonateVars.premium, AfterDonate);
    }
    public void AfterDonate()
    {
        smoothlyShowControl.Hide(Hide);
        SayThanks();
    }
    private void SayThanks()
    {
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_Thanks_h), LSM.S(LocalStrings.MESSAGE_Thanks_d), null, true);
    }
  
    public bool IsActiveDialog()
    {
        // Reports activeSelf, so it is false after Hide regardless of parent objects.
        return gameObject.activeSelf;
    }
}
