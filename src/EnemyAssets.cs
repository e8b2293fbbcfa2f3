/*
 * Maps each enemy kind to a den sprite and to four sounds: death, eat, step and win. Sprites come
 * from serialized fields assigned on the component and are picked by a switch. Sounds live in a
 * dictionary that Initialize fills, so Initialize must run before any GetSound call; otherwise the
 * dictionary is still null and the lookup throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyAssets : MonoBehaviour
{

	/// <summary>
	/// Only Initialize fills this. Each kind is added once, because Dictionary.Add throws on a
	/// duplicate key.
	/// </summary>
	private IDictionary<EnemyKinds, EnemyAssetsSoundsStructure> sounds;

    public Sprite SpriteAntDen;

	public Sprite SpriteSpiderDen;

	public Sprite SpriteScorpionDen;

	public Sprite SpriteBeeDen;

	public Sprite SpriteLittleSnowSpider;

	public Sprite SpriteSlugDen;

	public Sprite SpriteStumpDen;

	/// <summary>
	/// SnowSpider and any kind the switch does not list, for example Trader or Winterella, return
	/// null, so callers must handle a missing sprite.
	/// </summary>
	public Sprite GetSpriteDen(EnemyKinds enemy)
	{
		switch (enemy)
		{
		case EnemyKinds.Ant:
			return SpriteAntDen;
		case EnemyKinds.Bee:
			return SpriteBeeDen;
		case EnemyKinds.Scorpion:
			return SpriteScorpionDen;
		case EnemyKinds.SnowSpider:
			return null;
		case EnemyKinds.Spider:
			return SpriteSpiderDen;
		case EnemyKinds.SnowSpiderLittle:
			return SpriteLittleSnowSpider;
		case EnemyKinds.Slug:
			return SpriteSlugDen;
		case EnemyKinds.Stump:
			return SpriteStumpDen;
            default:
                break;
		}
		return null;
	}

	/// <summary>
	/// Ant, Bee, Spider, Scorpion and SnowSpider have their own sound sets. Every other listed kind
	/// reuses SnowSpider's eat, step and win sounds. The six kinds from PeasantMale to ScorpionKing
	/// get Sounds.None as their death sound.
	/// </summary>
	public void Initialize()
	{
		sounds = new Dictionary<EnemyKinds, EnemyAssetsSoundsStructure>();
		sounds.Add(EnemyKinds.Ant, new EnemyAssetsSoundsStructure(Sounds.AntDeath, Sounds.AntEat, Sounds.AntStep, Sounds.AntWin));
		sounds.Add(EnemyKinds.Bee, new EnemyAssetsSoundsStructure(Sounds.BeeDeath, Sounds.BeeEat, Sounds.BeeStep, Sounds.BeeWin));
		sounds.Add(EnemyKinds.Spider, new EnemyAssetsSoundsStructure(Sounds.SpiderDeath, Sounds.SpiderEat, Sounds.SpiderStep, Sounds.SpiderWin));
		sounds.Add(EnemyKinds.Scorpion, new EnemyAssetsSoundsStructure(Sounds.ScorpionDeath, Sounds.ScorpionEat, Sounds.ScorpionStep, Sounds.ScorpionWin));
		sounds.Add(EnemyKinds.SnowSpider, new EnemyAssetsSoundsStructure(Sounds.SnowSpiderDeath, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.SnowSpiderLittle, new EnemyAssetsSoundsStructure(Sounds.SnowSpiderDeath, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.Trader, new EnemyAssetsSoundsStructure(Sounds.SnowSpiderDeath, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.Slug, new EnemyAssetsSoundsStructure(Sounds.SnowSpiderDeath, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.Stump, new EnemyAssetsSoundsStructure(Sounds.SnowSpiderDeath, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.Winterella, new EnemyAssetsSoundsStructure(Sounds.SnowSpiderDeath, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.PeasantMale, new EnemyAssetsSoundsStructure(Sounds.None, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.PeasantFemale, new EnemyAssetsSoundsStructure(Sounds.None, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.WinterellaDead, new EnemyAssetsSoundsStructure(Sounds.None, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.SnowSpiderRunner, new EnemyAssetsSoundsStructure(Sounds.None, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.WizardEvil, new EnemyAssetsSoundsStructure(Sounds.None, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
		sounds.Add(EnemyKinds.ScorpionKing, new EnemyAssetsSoundsStructure(Sounds.None, Sounds.SnowSpiderEat, Sounds.SnowSpiderStep, Sounds.SnowSpiderWin));
	}

	/// <summary>
	/// Each getter indexes the dictionary directly, so a kind that Initialize did not add throws
	/// KeyNotFoundException instead of returning a default.
	/// </summary>
	public Sounds GetSoundDeath(EnemyKinds kind)
	{
		return sounds[kind].death;
	}

	public Sounds GetSoundWin(EnemyKinds kind)
	{
		return sounds[kind].win;
	}

	/// <summary>
	/// The step sound is stored in the structure's move field.
	/// </summary>
	public Sounds GetSoundStep(EnemyKinds kind)
	{
		return sounds[kind].move;
	}

	public Sounds GetSoundEat(EnemyKinds kind)
	{
		return sounds[kind].eat;
	}
}
