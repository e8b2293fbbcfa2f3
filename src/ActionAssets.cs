/*
 * Holds the sprites for the action buttons as a Unity component, so they can be set in the
 * inspector. Each action gets three sprites, a plain one, an Off one and a Block one, and None is
 * the single sprite without variants.
 */
using UnityEngine;

// assets of actions
public class ActionAssets: MonoBehaviour
{
	/// <summary>
	/// Fields come in groups of three per action, in the order plain, Off, Block. They are public,
	/// so Unity serializes them and they must be assigned in the scene or prefab.
	/// </summary>
	public Sprite Hack;
	public Sprite HackOff;
	public Sprite HackBlock;
	public Sprite Fish;
	public Sprite FishOff;
	public Sprite FishBlock;
	public Sprite Attack;
	public Sprite AttackOff;
	public Sprite AttackBlock;
	public Sprite Go;
	public Sprite GoOff;
	public Sprite GoBlock;
	public Sprite Hand;
	public Sprite HandOff;
	public Sprite HandBlock;
	public Sprite Torch;
	public Sprite TorchOff;
	public Sprite TorchBlock;
	public Sprite Mine;
	public Sprite MineOff;
	public Sprite MineBlock;
	public Sprite Research;
	public Sprite ResearchOff;
	public Sprite ResearchBlock;
	public Sprite BlindResearch;
	public Sprite BlindResearchOff;
	public Sprite BlindResearchBlock;
	public Sprite Mate;
	public Sprite MateOff;
	public Sprite MateBlock;
	public Sprite Hill;
	public Sprite HillOff;
	public Sprite HillBlock;
	public Sprite RemWeb;
	public Sprite RemWebOff;
	public Sprite RemWebBlock;
	public Sprite Tame;
	public Sprite TameOff;
	public Sprite TameBlock;
	public Sprite Bow;
	public Sprite BowOff;
	public Sprite BowBlock;
	public Sprite Talk;
	public Sprite TalkOff;
	public Sprite TalkBlock;
	public Sprite Exchange;
	public Sprite ExchangeOff;
	public Sprite ExchangeBlock;
	public Sprite Bomb;
	public Sprite BombOff;
	public Sprite BombBlock;
	public Sprite Fireball;
	public Sprite FireballOff;
	public Sprite FireballBlock;
	public Sprite Trap;
	public Sprite TrapOff;
	public Sprite TrapBlock;
	public Sprite Terramorph;
	public Sprite TerramorphOff;
	public Sprite TerramorphBlock;
	/// <summary>
	/// None is the only entry that has no Off or Block variant.
	/// </summary>
	public Sprite None;

	public void Initialize()
	{

	}
}
