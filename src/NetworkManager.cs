using System.Net.NetworkInformation;
using UnityEngine;

/// <summary>
/// Tells whether the device has a network, so the donation dialog asks the store only when it can
/// answer. It only reads the device's network state and contacts nothing.
/// </summary>
public class NetworkManager : IManager {
  public static NetworkManager Instance { get; private set; }

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);
    isloaded = true;
  }

  public bool IsInternetConnection() {
    return NetworkInterface.GetIsNetworkAvailable();
  }
}
