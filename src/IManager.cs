/*
 * Base for the managers: each subclass implements Initialize and uses isloaded to mark its setup
 * finished.
 */
using UnityEngine;

public abstract class IManager : MonoBehaviour {
  public static IManager Instance = null;
  public bool isloaded = false;

  void Start() {
  }

  public bool HasInstance() {
    return Instance != null && isloaded;
  }


  public abstract void Initialize();
}
