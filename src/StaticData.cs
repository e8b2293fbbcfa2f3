/*
 * Declares the shared enums for button and cell states, achievements and their triggering actions,
 * market trade outcomes, player action types and states, and building types.
 */
using UnityEngine;


public enum ButtonStates
{
	IsActive,
	IsPassive,
	IsHidden,
	IsAttention
}

/// <summary>
/// ACTIVE shares BLOCKED's underlying value, so the two compare equal and cannot both be case
/// labels in one switch.
/// </summary>
public enum CellStates
{
	FREE, BUSY, BLOCKED, NEW_FIND, AVAILABLE, NOT_WORK, MENU_OPENED,
	ACTIVE = BLOCKED // a filled tree socket: drawn as treeBlocked and takes no more finds
}

public enum AchivKinds{
	Test, Hope, Clever, SpiderWinner, Diplomat, Immortal, Killer, Indiana, Builder, Chosen, ChildOfSpring
}

public enum AchivActions{
	Test, BuildingIsUpdated, ScorpionIsTamed, SnowSpiderIsWinned, TextQuestIsEnded, QuestIsSucceed, GriblerIsKilled, EnemyIsKilled, QuestTreeIsResolved, SectorIsRestored, GameIsEnded
}

public enum BuildingMarketScaleStates{
	PlayerWin, MarketWin, Equal, NoGoods
}

public enum ActionTypes {
	/// <summary>
	/// None is fixed at -1, which keeps it apart from the zero-based values that start at Go.
	/// </summary>
	Go, Attack, Fish, Mine, Hack, Hand, Torch, Research, Hill, Fireball, Tame, RemWeb, BlindResearch, Bow, GoToFog, Talk, Bomb, HeavyArmor, Exchange, Trap, Terramorph, ResearchQuest, PrincessArmor, None = -1
}

public	enum ActionStates{
		Allowed, NoPower, Hide, NoInstrument
}

public enum BuildingTypes{
	FINDERS, SCOUTS, BARRACKS, PRINCESS, FARM, WORKSHOP, MARKET, TREE, WALL
}
