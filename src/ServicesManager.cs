using UnityEngine;

/// <summary>
/// Holds the platform's game services that achievements are reported to.
/// </summary>
public class ServicesManager : IManager {
  public static ServicesManager Instance { get; private set; }

  private IStoreServices storeServices;

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);

    storeServices = new StoreServicesGP(new GameService());

    isloaded = true;
  }

  public IStoreServices GetManager() {
    return storeServices;
  }
}
