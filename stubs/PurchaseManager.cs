// Stand-in for the store's billing plug-in (in-app purchases). It contacts no store and answers
// unpaid: nothing is bought and every purchase ends in the failure callback. Only a test's own call
// to MarkBoughtForTest marks a product bought; nothing in the game or the start calls it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseManager : MonoBehaviour {
  private static readonly HashSet<string> bought = new HashSet<string>();

  /// <summary>The product ids in store order, set as the plug-in's settings would set them.</summary>
  public string[] nonConsumableProducts = new string[0];

  public Action OnPurchaseNonConsumable_Success;
  public Action OnPurchaseNonConsumable_Failed;

  /// <summary>The purchase asked for, answered on the next frame as a store answers later.</summary>
  private string pending;

  public static bool CheckBuyState(string id) {
    return id != null && bought.Contains(id);
  }

  public string GetKey(int index) {
    if (index < 0 || index >= nonConsumableProducts.Length) {
      return null;
    }
    return nonConsumableProducts[index];
  }

  public bool IsInitialized() {
    return true;
  }

  /// <summary>No store, so no price to show.</summary>
  public string GetPrice(Enum product) {
    return string.Empty;
  }

  public void BuyNonConsumable(int index) {
    pending = GetKey(index) ?? string.Empty;
  }

  private void Update() {
    if (pending == null) {
      return;
    }
    string id = pending;
    pending = null;
    Action callback = CheckBuyState(id) ? OnPurchaseNonConsumable_Success : OnPurchaseNonConsumable_Failed;
    if (callback != null) {
      callback();
    }
  }

  /// <summary>For tests only: marks a product as bought, as a purchase made in the store would.</summary>
  public static void MarkBoughtForTest(string id) {
    bought.Add(id);
  }

  /// <summary>For tests only: forgets every product marked bought.</summary>
  public static void ClearBoughtForTest() {
    bought.Clear();
  }
}
