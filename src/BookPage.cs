using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The book's page of one find: its name, picture, description and bonuses, the recipe that makes
/// it and the finds it goes into.
/// </summary>
public class BookPage : IBookPage {
	[SerializeField] BookPageRecipeName recipeName;
	[SerializeField] BookPageFindDescription description;
	[SerializeField] BookPageFindBonuses bonuses;
	[SerializeField] SpriteRenderer findImage;
	/// <summary>
	/// The ingredients of the find's recipe, and the finds made with it; slots left over
	/// are hidden.
	/// </summary>
	[SerializeField] SpriteRenderer[] recipeImages;
	[SerializeField] SpriteRenderer[] forRecipesImages;

	FindKinds kind = FindKinds.None;
	bool isInitialized;

	public void Setup(FindKinds kind) {
		this.kind = kind;
		UpdateView();
	}

	public override void UpdateView() {
		if (!isInitialized) {
			description.Initialize();
			isInitialized = true;
		}
		if (kind == FindKinds.None) return;

		sFind s = FindsManager.Instance.dictionary.GetSFind(kind);
		recipeName.Setup(s.fName);
		description.Setup(kind, s);
		bonuses.Setup(kind, s);
		findImage.sprite = s.mainSprite;
		SetupRecipes();
	}

	void SetupRecipes() {
		FindRecipe recipe = FindsManager.Instance.recipes.GetRecipeFor(kind);
		SetupImages(recipeImages, recipe != null ? recipe.findKinds : new List<FindKinds>());

		List<FindRecipe> uses = FindsManager.Instance.recipes.GetRecipesWith(kind);
		List<FindKinds> results = new List<FindKinds>();
		for (int i = 0; i < uses.Count; i++) {
			results.Add(uses[i].newKind);
		}
		SetupImages(forRecipesImages, results);
	}

	static void SetupImages(SpriteRenderer[] images, List<FindKinds> kinds) {
		for (int i = 0; i < images.Length; i++) {
			images[i].gameObject.SetActive(i < kinds.Count);
			if (i < kinds.Count) {
				images[i].sprite = FindsManager.Instance.GetFindSprite(kinds[i]);
			}
		}
	}

	public override void Show() {
		gameObject.SetActive(true);
	}

	public override void Close() {
		gameObject.SetActive(false);
	}
}
