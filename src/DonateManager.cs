using System;
using UnityEngine;

/// <summary>
/// Donations: the premium purchase that opens the paid levels and the citizens' bonuses, and the
/// review. Purchases go through the platform's IPurchaseProducer, and only a purchase the store
/// confirms marks the game as donated; the flags are saved with the game.
/// </summary>
public class DonateManager : IManager {
  public static DonateManager Instance { get; private set; }

  /// <summary>
  /// The donation dialog of the interface.
  /// </summary>
  [SerializeField]
  private DonateDialog donateDialog;

  private IPurchaseProducer producer;

  public bool isMinLevelForDonateIsAchived { get; private set; }
  private bool isDonated;
  private bool isBagPurchased;
  private bool isWarriorSpeed;
  private bool isScoutView;

  /// <summary>
  /// The purchase under way and what runs once the store confirms it.
  /// </summary>
  private DonateVars purchasing;
  private Action afterPurchase;

  public bool isActiveDialog {
    get { return donateDialog.IsActiveDialog(); }
  }

  /// <summary>
  /// The program buys through the store's producer (PurchaseProducerGP with its PurchaseManager,
  /// beside this manager); the iOS producer, which counts everything as bought, is not used.
  /// </summary>
  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);

    producer = GetComponent<PurchaseProducerGP>();
    ClearDonations();

    isloaded = true;
  }

  private void ClearDonations() {
    isMinLevelForDonateIsAchived = false;
    isDonated = false;
    isBagPurchased = false;
    isWarriorSpeed = false;
    isScoutView = false;
    producer.isReviewAsked = false;
    afterPurchase = null;
  }

  /// <summary>
  /// From what is known without asking the store: the saved donation, a game bought with
  /// everything, or a purchase the store's plug-in has recorded on the device.
  /// </summary>
  public bool IsAnyDonatePurchaseOfflineCheck() {
    return isDonated || producer.IsPremiumOnInstall() || producer.IsAnyDonatePurchace();
  }

  /// <summary>
  /// Asks the store which products are bought, once it is ready.
  /// </summary>
  public void CheckDonationOnline() {
    if (!producer.IsInitialized()) {
      return;
    }
    if (producer.IsAnyDonatePurchace()) {
      isDonated = true;
    }
    isBagPurchased = isBagPurchased || producer.IsPurchace(DonateVars.findersBag);
    isWarriorSpeed = isWarriorSpeed || producer.IsPurchace(DonateVars.warriorSpeed);
    isScoutView = isScoutView || producer.IsPurchace(DonateVars.scoutView);
  }

  /// <summary>
  /// afterPurchase runs only when the store confirms the purchase; a failed one changes nothing.
  /// </summary>
  public void Donate(DonateVars var, Action afterPurchase) {
    purchasing = var;
    this.afterPurchase = afterPurchase;
    producer.Purchase(var);
  }

  /// <summary>
  /// Called by the producer when the store confirms the purchase under way: the premium marks the
  /// game donated. The review is no purchase: it only records that the player was asked and runs
  /// no callback, since the dialog thanks the player for it at once.
  /// </summary>
  public void OnPurchase() {
    if (purchasing == DonateVars.review) {
      producer.isReviewAsked = true;
      afterPurchase = null;
    } else {
      isDonated = true;
    }
    GameManager.Instance.Save();

    Action action = afterPurchase;
    afterPurchase = null;
    if (action != null) {
      action();
    }
  }

  public string GetPrice() {
    return producer.GetPrice();
  }

  /// <summary>
  /// The interface shows the donate button again or hides it for good after a purchase.
  /// </summary>
  public void CloseDonateDialog() {
    ScreenManager.Instance.interfaceBlock.UpdateVisibility();
  }

  /// <summary>
  /// Donations are offered from the first paid level on.
  /// </summary>
  public void CheckMinLevelForAvDonate() {
    if (LevelManager.Instance.curLevel.IsPayed()) {
      isMinLevelForDonateIsAchived = true;
    }
  }

  public void ProcessLevelChange() {
    producer.ProcessLevelChange();
  }

  public lDonate GetSaveStructure() {
    lDonate result = new lDonate();
    result.Setup(isMinLevelForDonateIsAchived, isDonated, isBagPurchased, isWarriorSpeed, isScoutView, producer.isReviewAsked);
    return result;
  }

  /// <summary>
  /// A save without donations leaves none.
  /// </summary>
  public void Setup(lDonate data) {
    ClearDonations();
    if (data == null) {
      return;
    }
    isMinLevelForDonateIsAchived = data.isMinLevelForDonateIsAchived;
    isDonated = data.isDonated;
    isBagPurchased = data.isBagPurchased;
    isWarriorSpeed = data.isWarriorSpeed;
    isScoutView = data.isScoutView;
    producer.isReviewAsked = data.isReviewAsked;
  }
}
