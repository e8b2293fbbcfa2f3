/*
 * Singleton owning the finds subsystem: it takes its asset, dictionary, factory and recipe
 * components from the same game object and initializes them in that order. isloaded becomes true
 * only after all four have initialized; CreateFind and GetFindSprite delegate to the factory and
 * dictionary.
 */
using UnityEngine;

public class FindsManager : IManager {

  public static FindsManager Instance { get; private set; }

  public FindsAssets assets { get; private set; }
  public FindsDictionary dictionary { get; private set; }
  public FindsFactory factory { get; private set; }
  public FindRecipes recipes { get; private set; }

  public override void Initialize() {
    isloaded = false;
    Instance = this;

    DontDestroyOnLoad(transform.gameObject);
    
    assets = GetComponent<FindsAssets>();
    assets.Initialize();
    dictionary = GetComponent<FindsDictionary>();
    dictionary.Initialize();
    factory = GetComponent<FindsFactory>();
    factory.Initialize();
    recipes = GetComponent<FindRecipes>();
    recipes.Initialize();

    isloaded = true;
  }

  public Find CreateFind(FindKinds kind) {
    return factory.CreateFind(kind);
  }

  public Sprite GetFindSprite(FindKinds kind) {
    var sFind = dictionary.GetSFind(kind);
    
    return  sFind.mainSprite;
  }
  
}
