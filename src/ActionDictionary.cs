/*
 * Builds a lookup from each action type to an sAction record holding its instruments, minimum
 * level, perk and alarm flags, three state sprites, texts and sound, then serves those records and
 * their state sprites by type. Initialize must run before any getter, since the dictionary is null
 * until then. Every getter indexes the dictionary directly, so a type that was never added throws.
 * Sprites are taken from the map manager's action assets at the moment Initialize runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The table of map actions: instruments, minimum level, perk and alarm flags, sprites (from
/// ActionAssets), name, description and sound. Every ActionTypes value has an entry, because troll
/// classes and instruments may name any of them. An action with instruments comes only with one of
/// them in the bag (the instruments match FindsDictionary's); Attack is the warrior's own, weapons
/// only strengthen it.
/// </summary>
public class ActionDictionary : MonoBehaviour
{
	/// <summary>
	/// Filled only by Initialize through Add. Each Initialize replaces it with a new dictionary, so
	/// a second call rebuilds the table rather than adding duplicate keys.
	/// </summary>
	private IDictionary<ActionTypes, sAction> dictionary;

	public void Initialize()
	{
		// The asset set is read once here. The sAction records keep the sprite references they
		// got, so sprites assigned to the assets later are not picked up until Initialize runs
		// again.
		ActionAssets a = MapManager.Instance.actionAssets;
		dictionary = new Dictionary<ActionTypes, sAction>();

		//  action, instruments, minLevel, isPerk, isNeedAlarm, sprites, name, sound, description
		Add(ActionTypes.Go, new FindKinds[] { }, 0, false, false, a.Go, a.GoOff, a.GoBlock,
		  LocalStrings.ACTIONS_Go_h, Sounds.TrollStep, LocalStrings.ACTIONS_Go_d);
		// GoToFog reuses the Go sprites but has its own texts and the fog-clearing sound.
		// ResearchQuest below borrows the Research sprites in the same way.
		Add(ActionTypes.GoToFog, new FindKinds[] { }, 0, false, false, a.Go, a.GoOff, a.GoBlock,
		  LocalStrings.ACTIONS_GoToFog_h, Sounds.ActionClearFog, LocalStrings.ACTIONS_GoToFog_d);
		Add(ActionTypes.Hand, new FindKinds[] { }, 0, false, false, a.Hand, a.HandOff, a.HandBlock,
		  LocalStrings.ACTIONS_Hand_h, Sounds.TakeHand, LocalStrings.ACTIONS_Hand_d);
		Add(ActionTypes.BlindResearch, new FindKinds[] { }, 0, false, false, a.BlindResearch, a.BlindResearchOff, a.BlindResearchBlock,
		  LocalStrings.ACTIONS_BlindResearch_h, Sounds.ActionClearFog, LocalStrings.ACTIONS_BlindResearch_d);
		Add(ActionTypes.ResearchQuest, new FindKinds[] { }, 0, false, false, a.Research, a.ResearchOff, a.ResearchBlock,
		  LocalStrings.ACTIONS_ResearchQuest_h, Sounds.ActionClearFog, LocalStrings.ACTIONS_ResearchQuest_d);
		Add(ActionTypes.Exchange, new FindKinds[] { }, 0, false, false, a.Exchange, a.ExchangeOff, a.ExchangeBlock,
		  LocalStrings.ACTIONS_Exchange_h, Sounds.CellPutDown, LocalStrings.ACTIONS_Exchange_d);
		// There are no Talk texts; it shares the None ones.
		Add(ActionTypes.Talk, new FindKinds[] { }, 0, false, false, a.Talk, a.TalkOff, a.TalkBlock,
		  LocalStrings.ACTIONS_None_h, Sounds.ButtonClick, LocalStrings.ACTIONS_None_d);

		// Finder
		Add(ActionTypes.Hack, new FindKinds[] { FindKinds.StoneAxe }, 0, true, true, a.Hack, a.HackOff, a.HackBlock,
		  LocalStrings.ACTIONS_Hack_h, Sounds.TakeHack, LocalStrings.ACTIONS_Hack_d);
		Add(ActionTypes.Mine, new FindKinds[] { FindKinds.Pickax }, 0, true, true, a.Mine, a.MineOff, a.MineBlock,
		  LocalStrings.ACTIONS_Mine_h, Sounds.TakePick, LocalStrings.ACTIONS_Mine_d);
		Add(ActionTypes.Fish, new FindKinds[] { FindKinds.FishingRod }, 0, true, true, a.Fish, a.FishOff, a.FishBlock,
		  LocalStrings.ACTIONS_Fish_h, Sounds.TakeFromWater, LocalStrings.ACTIONS_Fish_d);
		Add(ActionTypes.Bomb, new FindKinds[] { FindKinds.QuartzBomb }, 0, true, true, a.Bomb, a.BombOff, a.BombBlock,
		  LocalStrings.ACTIONS_Bomb_h, Sounds.FightBoom, LocalStrings.ACTIONS_Bomb_d);

		// Scout
		Add(ActionTypes.Research, new FindKinds[] { }, 0, true, false, a.Research, a.ResearchOff, a.ResearchBlock,
		  LocalStrings.ACTIONS_Research_h, Sounds.ActionClearFog, LocalStrings.ACTIONS_Research_d);
		Add(ActionTypes.RemWeb, new FindKinds[] { }, 0, true, false, a.RemWeb, a.RemWebOff, a.RemWebBlock,
		  LocalStrings.ACTIONS_RemWeb_h, Sounds.WebRemove, LocalStrings.ACTIONS_RemWeb_d);
		// Four alternative instruments for one action: the crossbow and the sling unlock the same
		// Bow entry, with its sprites and sound.
		Add(ActionTypes.Bow, new FindKinds[] { FindKinds.Bow, FindKinds.BowSaphire, FindKinds.Crossbow, FindKinds.Sling }, 0, true, true, a.Bow, a.BowOff, a.BowBlock,
		  LocalStrings.ACTIONS_Bow_h, Sounds.TrollAttackBow, LocalStrings.ACTIONS_Bow_d);
		Add(ActionTypes.Torch, new FindKinds[] { FindKinds.Torch, FindKinds.TorchCrystal }, 0, true, true, a.Torch, a.TorchOff, a.TorchBlock,
		  LocalStrings.ACTIONS_Torch_h, Sounds.ActionClearFog, LocalStrings.ACTIONS_Torch_d);

		// Warrior
		Add(ActionTypes.Attack, new FindKinds[] { }, 0, true, true, a.Attack, a.AttackOff, a.AttackBlock,
		  LocalStrings.ACTIONS_Attack_h, Sounds.TrollAttack, LocalStrings.ACTIONS_Attack_d);
		Add(ActionTypes.Hill, new FindKinds[] { FindKinds.StoneOfHealing }, 0, true, true, a.Hill, a.HillOff, a.HillBlock,
		  LocalStrings.ACTIONS_Hill_h, Sounds.ActionHealth, LocalStrings.ACTIONS_Hill_d);
		// Fish is food for everyone, so carrying it warns nobody.
		Add(ActionTypes.Tame, new FindKinds[] { FindKinds.Fish }, 0, true, false, a.Tame, a.TameOff, a.TameBlock,
		  LocalStrings.ACTIONS_Tame_h, Sounds.TrollEat, LocalStrings.ACTIONS_Tame_d);
		// HeavyArmor, like PrincessArmor, uses the None sprite for all three states and no sound,
		// so GetImage returns the same picture whatever the state.
		Add(ActionTypes.HeavyArmor, new FindKinds[] { FindKinds.ShieldSteel, FindKinds.ShieldSapphire, FindKinds.Armor }, 0, true, true, a.None, a.None, a.None,
		  LocalStrings.ACTIONS_HeavyArmor_h, Sounds.None, LocalStrings.ACTIONS_HeavyArmor_d);

		// Princess
		Add(ActionTypes.Trap, new FindKinds[] { FindKinds.Trap }, 0, true, true, a.Trap, a.TrapOff, a.TrapBlock,
		  LocalStrings.ACTIONS_Trap_h, Sounds.TakePick, LocalStrings.ACTIONS_Trap_d);
		Add(ActionTypes.Terramorph, new FindKinds[] { FindKinds.Scroll }, 0, true, true, a.Terramorph, a.TerramorphOff, a.TerramorphBlock,
		  LocalStrings.ACTIONS_Terramorph_h, Sounds.BuildingUpgrade, LocalStrings.ACTIONS_Terramorph_d);
		Add(ActionTypes.Fireball, new FindKinds[] { FindKinds.MagicWand, FindKinds.SunMagigWand }, 0, true, true, a.Fireball, a.FireballOff, a.FireballBlock,
		  LocalStrings.ACTIONS_Fireball_h, Sounds.FightBoom, LocalStrings.ACTIONS_Fireball_d);
		Add(ActionTypes.PrincessArmor, new FindKinds[] { FindKinds.PrincessArmor }, 0, true, true, a.None, a.None, a.None,
		  LocalStrings.ACTIONS_PrincessArmor_h, Sounds.None, LocalStrings.ACTIONS_PrincessArmor_d);

		// None also gets an entry, with no perk or alarm flag, so lookups for it succeed rather
		// than throw.
		Add(ActionTypes.None, new FindKinds[] { }, 0, false, false, a.None, a.None, a.None,
		  LocalStrings.ACTIONS_None_h, Sounds.None, LocalStrings.ACTIONS_None_d);
	}

	/// <summary>
	/// Dictionary.Add throws ArgumentException if a type is added twice, so each call in Initialize
	/// must name a different action type.
	/// </summary>
	private void Add(ActionTypes type, FindKinds[] instruments, int minLevel, bool isPerk, bool isNeedAlarm,
			Sprite spriteOn, Sprite spriteOff, Sprite spriteBlock, LocalStrings name, Sounds sound, LocalStrings description)
	{
		dictionary.Add(type, new sAction(type, instruments, minLevel, isPerk, isNeedAlarm, spriteOn, spriteOff, spriteBlock, name, sound, description));
	}

	public sAction GetSAction(ActionTypes type)
	{
		// The indexer throws KeyNotFoundException for a type Initialize never added, and
		// NullReferenceException if Initialize has not run yet.
		return dictionary[type];
	}

	public Sprite GetImage(ActionTypes type)
	{
		// Always returns the Allowed picture, whatever the troll's state. The two-argument
		// overload picks the Off and Block sprites.
		return dictionary[type].spriteOn;
	}

	/// <summary>
	/// Allowed shows the plain sprite, NoPower the Off one and NoInstrument the Block one.
	/// </summary>
	public Sprite GetImage(ActionTypes type, ActionStates state)
	{
		sAction action = dictionary[type];
		// Any state other than NoPower and NoInstrument, Hide included, falls to the default and
		// gets the plain sprite.
		switch (state)
		{
			case ActionStates.NoPower:
				return action.spriteOff;
			case ActionStates.NoInstrument:
				return action.spriteBlock;
			default:
				return action.spriteOn;
		}
	}
}
