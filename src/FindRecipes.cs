using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The recipes of the workshop, which the book shows too. The craft table has two cells, so a
/// recipe takes one or two finds; their order does not matter.
/// </summary>
public class FindRecipes : MonoBehaviour
{
	IDictionary<string, FindRecipe> recipesByCode;
	List<FindRecipe> recipes;

	/// <summary>
	/// Runs after the dictionary: a recipe's level is the level its find appears at. A repeated set
	/// of ingredients throws.
	/// </summary>
	public void Initialize()
	{
		recipesByCode = new Dictionary<string, FindRecipe>();
		recipes = new List<FindRecipe>();

		// The table: the find made, then its ingredients.
		// materials
		Add(FindKinds.Board, FindKinds.Wood, FindKinds.Wood);
		Add(FindKinds.Rope, FindKinds.Grass, FindKinds.Grass);
		Add(FindKinds.Glass, FindKinds.Sand, FindKinds.Sand);
		Add(FindKinds.GoldBar, FindKinds.GoldenOre, FindKinds.GoldenOre);
		Add(FindKinds.IronBar, FindKinds.IronOre, FindKinds.IronOre);
		// jams and potions
		Add(FindKinds.BlueberryJam, FindKinds.Blueberry, FindKinds.Blueberry);
		Add(FindKinds.CowberryJam, FindKinds.Cowberry, FindKinds.Cowberry);
		Add(FindKinds.SeaBuckthornJam, FindKinds.SeaBuckthorn, FindKinds.SeaBuckthorn);
		Add(FindKinds.PotionAttack, FindKinds.BlueberryJam, FindKinds.Spice);
		Add(FindKinds.PotionDefend, FindKinds.SeaBuckthornJam, FindKinds.Spice);
		Add(FindKinds.PotionHealth, FindKinds.CowberryJam, FindKinds.Spice);
		// instruments
		Add(FindKinds.StoneAxe, FindKinds.Stone, FindKinds.Wood);
		Add(FindKinds.Pickax, FindKinds.IronBar, FindKinds.Wood);
		Add(FindKinds.FishingRod, FindKinds.Rope, FindKinds.Wood);
		Add(FindKinds.Torch, FindKinds.Grass, FindKinds.Wood);
		Add(FindKinds.TorchCrystal, FindKinds.Torch, FindKinds.Quartz);
		Add(FindKinds.Loupe, FindKinds.Glass, FindKinds.Wood);
		Add(FindKinds.SpyGlass, FindKinds.Glass, FindKinds.Board);
		Add(FindKinds.Boots, FindKinds.Grass, FindKinds.Rope);
		Add(FindKinds.StoneOfHealing, FindKinds.Stone, FindKinds.Flower);
		// weapons
		Add(FindKinds.Cudgel, FindKinds.Root, FindKinds.Wood);
		Add(FindKinds.Sling, FindKinds.Rope, FindKinds.Stone);
		Add(FindKinds.Bow, FindKinds.Board, FindKinds.Rope);
		Add(FindKinds.BowSaphire, FindKinds.Bow, FindKinds.Sapphire);
		Add(FindKinds.Crossbow, FindKinds.Bow, FindKinds.IronBar);
		Add(FindKinds.ShieldWooden, FindKinds.Board, FindKinds.Board);
		Add(FindKinds.ShieldSteel, FindKinds.ShieldWooden, FindKinds.IronBar);
		Add(FindKinds.ShieldSapphire, FindKinds.ShieldSteel, FindKinds.Sapphire);
		Add(FindKinds.SwordSteel, FindKinds.IronBar, FindKinds.IronBar);
		Add(FindKinds.SwordSaphire, FindKinds.SwordSteel, FindKinds.Sapphire);
		Add(FindKinds.PrincessArmor, FindKinds.GoldBar, FindKinds.IronBar);
		Add(FindKinds.Trap, FindKinds.IronBar, FindKinds.Rope);
		Add(FindKinds.QuartzBomb, FindKinds.Quartz, FindKinds.FireIce);
		Add(FindKinds.MagicWand, FindKinds.Root, FindKinds.Quartz);
		Add(FindKinds.SunMagigWand, FindKinds.MagicWand, FindKinds.SunStone);
		// attires
		Add(FindKinds.GoldenNecklace, FindKinds.GoldBar, FindKinds.Rope);
		Add(FindKinds.GoldenNecklaceWithSapphire, FindKinds.GoldenNecklace, FindKinds.Sapphire);
	}

	void Add(FindKinds newKind, params FindKinds[] ingredients)
	{
		sFind s = FindsManager.Instance.dictionary.GetSFind(newKind);
		FindRecipe recipe = new FindRecipe(s != null ? s.minLevel : 0, new List<FindKinds>(ingredients), newKind);
		recipesByCode.Add(recipe.code, recipe);
		recipes.Add(recipe);
	}

	/// <summary>
	/// Sorts the given list in place.
	/// </summary>
	public bool IsRecipe(List<FindKinds> kinds)
	{
		return kinds.Count > 0 && recipesByCode.ContainsKey(FindRecipe.GetCode(kinds));
	}

	/// <summary>
	/// Null when no recipe takes these finds. Sorts the given list in place.
	/// </summary>
	public FindRecipe GetRecipe(List<FindKinds> kinds)
	{
		FindRecipe recipe;
		recipesByCode.TryGetValue(FindRecipe.GetCode(kinds), out recipe);
		return recipe;
	}

	/// <summary>
	/// The recipe that makes this find, or null.
	/// </summary>
	public FindRecipe GetRecipeFor(FindKinds newKind)
	{
		for (int i = 0; i < recipes.Count; i++)
		{
			if (recipes[i].newKind == newKind) return recipes[i];
		}
		return null;
	}

	/// <summary>
	/// The recipes that take this find, in table order.
	/// </summary>
	public List<FindRecipe> GetRecipesWith(FindKinds kind)
	{
		List<FindRecipe> result = new List<FindRecipe>();
		for (int i = 0; i < recipes.Count; i++)
		{
			if (recipes[i].findKinds.Contains(kind)) result.Add(recipes[i]);
		}
		return result;
	}
}
