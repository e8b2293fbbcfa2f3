/*
 * Builds a Find for a kind by cloning the findProto prefab and applying the data records the finds
 * dictionary holds for that kind. The base record is applied unconditionally, and each optional
 * category (eat, instrument, potion, seed, weapon, mod) is applied only when the dictionary
 * returns a non-null record for it, so one find can carry several roles at once.
 */
using UnityEngine;

public class FindsFactory : MonoBehaviour {

  public GameObject findProto;

  public void Initialize() {
  }

  public Find CreateFind(FindKinds kind) {
    var go = InstantiateProto();
    
    var find = go.GetComponent<Find>();
    // Initialize runs before any Setup call, and the base SetupFind comes before the optional
    // categories, which follow in a fixed order.
    find.Initialize();
    SetupFind(find, kind);
    SetupEat(find, kind);
    SetupInstrument(find, kind);
    SetupPotion(find, kind);
    SetupSeed(find, kind);
    SetupWeapon(find, kind);
    SetupMod(find, kind);
    return find;
  }

  private GameObject InstantiateProto() {
    return Instantiate(findProto);
  }

  private void SetupFind(Find find, FindKinds kind) {
    // The base record is passed on without a null check, unlike the category records below.
    var sFind = FindsManager.Instance.dictionary.GetSFind(kind);
    find.SetupFind(kind, sFind);
  }

  private void SetupEat(Find find, FindKinds kind) {
    var sFind = FindsManager.Instance.dictionary.GetSFindEat(kind);
    if (sFind != null) {
      find.SetupEat(sFind);
    }
  }
  private void SetupInstrument(Find find, FindKinds kind) {
    var sFind = FindsManager.Instance.dictionary.GetSFindInstrument(kind);
    if (sFind != null) {
      find.SetupInstrument(sFind);
    }
  }

  private void SetupMod(Find find, FindKinds kind) {
    var sFind = FindsManager.Instance.dictionary.GetSFindMod(kind);
    if (sFind != null) {
      find.SetupMod(sFind);
    }
  }
  private void SetupPotion(Find find, FindKinds kind) {
    var sFind = FindsManager.Instance.dictionary.GetSFindPotion(kind);
    if (sFind != null) {
      find.SetupPotion(sFind);
    }
  }
  private void SetupSeed(Find find, FindKinds kind) {
    var sFind = FindsManager.Instance.dictionary.GetSFindSeed(kind);
    if (sFind != null) {
      find.SetupSeed(sFind);
    }
  }
  private void SetupWeapon(Find find, FindKinds kind) {
    var sFind = FindsManager.Instance.dictionary.GetSFindWeapon(kind);
    if (sFind != null) {
      find.SetupWeapon(sFind);
    }
  }
}
