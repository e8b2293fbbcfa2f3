/// <summary>
/// Defines the enumerations shared across the game: text identifiers, quest scenes and actions,
/// finds, dialog parties, sounds, walkers, map events, surfaces and small state flags. Every member
/// is implicitly numbered except the WalkerTypes aliases. So each value is the member's position
/// counted from zero, and adding, removing or reordering members shifts every later value. Several
/// enums list the same concepts in different orders or spellings. Their values do not line up, and
/// a numeric cast from one enum to another lands on a different member.
/// </summary>
public enum TQLocalStrings
{
    /// <summary>
    /// Griblers_Finder_Name is 0 and each later member is one more, so Finds_Sword is 3 and
    /// Q1S0_Name is 10.
    /// </summary>
    Griblers_Finder_Name,
    Griblers_Warrior_Name,
    Griblers_Scout_Name,
    /// <summary>
    /// The Finds_ members run Sword, HealthPotion, Stone, Key, Acorn, Empty, Ink, unlike
    /// TQFindKinds, which starts with Stone and has no Empty. Adding a TQFindKinds value to
    /// Finds_Sword's 3 does not reach the matching member.
    /// </summary>
    Finds_Sword,
    Finds_HealthPotion,
    Finds_Stone,
    Finds_Key,
    Finds_Acorn,
    Finds_Empty,
    Finds_Ink,
    Q1S0_Name,
    Q1S0_Descr,
    /// <summary>
    /// Members mostly come as an action followed by its _res counterpart. The intro's run action is
    /// Q1S0_A1_Run here but Interlude_Run in TQActionKinds.
    /// </summary>
    Q1S0_A1_Run,
    Q1S0_A1_Run_res,
    Q1S1_Name,
    Q1S1_Descr_Slugs,
    Q1S1_Descr_NoSlugs,
    Q1S1A0_Wait,
    Q1S1A0_Wait_res,
    Q1S1A1_LookAround,
    Q1S1A1_LookAround_res,
    Q1S1A2_Cry,
    Q1S1A2_Cry_res,
    Q1S1A2_Cry_NoHealth,
    Q1S1A2_Cry_NoHealth_res,
    Q1S1A3_Ask,
    Q1S1A3_Ask_res,
    Q1S1A4_GivePotion,
    Q1S1A4_GivePotion_res,
    Q1S1A5_FollowSlugs,
    Q1S1A5_FollowSlugs_res,
    Q1S1A6_DrinkPotion,
    Q1S1A6_DrinkPotion_res,
    Q1S2_Name,
    Q1S2_Description,
    Q1S2A_DrinkPotion,
    Q1S2A_DrinkPotion_res,
    Q1S2A_AskGuard,
    Q1S2A_AskGuard_res,
    Q1S2A_StealKey,
    Q1S2A_StealKey_res,
    Q1S2A_AttackSword,
    Q1S2A_AttackSword_res,
    Q1S2A_AttackNoSword,
    Q1S2A_AttackNoSword_res,
    Q1S2A_AttackNoSwordNoHealth,
    Q1S2A_AttackNoSwordNoHealth_res,
    Q1S3_Name,
    Q1S3_Description,
    Q1S3_DescriptionNotFirstAction,
    Q1S3A_Knoking,
    Q1S3A_Knoking_res,
    Q1S3A_AskAboutPlace,
    Q1S3A_AskAboutPlace_res,
    Q1S3A_AskAboutEscape,
    Q1S3A_AskAboutEscape_res,
    Q1S3A_AskGoToTheLeader,
    Q1S3A_AskGoToTheLeader_res,
    Q1S3A_LookAround,
    Q1S3A_LookAround_res,
    Q1S3A_TakeAStone,
    Q1S3A_TakeAStone_res,
    Q1S4_Name,
    Q1S4_Description,
    Q1S4A_AskWhoAreYou,
    Q1S4A_AskWhoAreYou_res,
    Q1S4A_AttackWithStone,
    Q1S4A_AttackWithStone_res,
    /// <summary>
    /// Q1S4A_Attack_res comes after Q1S4A_AttackLowHealth_res here, so this pair is not adjacent.
    /// TQActionKinds spells the low-health case Q1S4A_Attack_LowHealth, so the two names differ by
    /// an underscore.
    /// </summary>
    Q1S4A_Attack,
    Q1S4A_AttackLowHealth,
    Q1S4A_AttackLowHealth_res,
    Q1S4A_Attack_res,
    Q1S4A_GoToCorner,
    Q1S4A_GoToCorner_res,
    Q1S5_Name,
    Q1S5_Description,
    Q1S5_DescriptionOnRiot,
    Q1S5A_LookAround,
    Q1S5A_LookAround_res,
    Q1S5A_TalkWithGribler,
    Q1S5A_TalkWithGribler_res,
    Q1S5A_GiveAcorn,
    Q1S5A_GiveAcorn_res,
    Q1S5A_AskForFight,
    Q1S5A_AskForFight_res,
    Q1S5A_AttackGuardPrisonClosed,
    Q1S5A_AttackGuardPrisonClosed_res,
    Q1S5A_AttackGuardPrisonOpen,
    Q1S5A_AttackGuardPrisonOpen_res,
    Q1S5A_GoToTonnel,
    Q1S5A_GoToTonnel_res,
    Q1S6_Name,
    Q1S6_Description_WithGriblers,
    Q1S6_Description_NoGriblers,
    Q1S6A_LookAround,
    Q1S6A_LookAround_res,
    Q1S6A_GoWebWithGriblers,
    Q1S6A_GoWebWithGriblers_res,
    Q1S6A_GoWebNoGriblers,
    Q1S6A_GoWebNoGriblers_res,
    Q1S6A_ThrowStoneToWebWithGriblers,
    Q1S6A_ThrowStoneToWebWithGriblers_res,
    Q1S6A_ThrowStoneToWebWithGriblersWithoutSword,
    Q1S6A_ThrowStoneToWebWithGriblersWithoutSword_res,
    Q1S6A_ThrowStoneToWebNoGriblers,
    Q1S6A_ThrowStoneToWebNoGriblers_res,
    Q1S6A_CutWebSwordWithGriblers,
    Q1S6A_CutWebSwordWithGriblers_res,
    Q1S6A_CutWebSwordNoGriblers,
    Q1S6A_CutWebSwordNoGriblers_res,
    Q1S7_Name,
    Q1S7_Descr_IsFirst,
    Q1S7_Descr_Usual,
    Q1S7_Descr_Ask,
    Q1S7_Descr_Riddle,
    Q1S7A_AskForCrystal,
    Q1S7A_AskForCrystal_res,
    Q1S7A_DrinkPotion,
    Q1S7A_DrinkPotion_res,
    Q1S7A_AttackOnAsk,
    Q1S7A_AttackOnAsk_res,
    Q1S7A_TakeHostageWithSword,
    Q1S7A_TakeHostageWithSword_res,
    Q1S7A_AgreeToRiddles,
    Q1S7A_AgreeToRiddles_res,
    Q1S7A_Answer_WisdomOfAncestors,
    Q1S7A_Answer_WisdomOfAncestors_res,
    Q1S7A_Answer_Fruits,
    Q1S7A_Answer_Fruits_res,
    Q1S7A_Answer_Attires,
    Q1S7A_Answer_Attires_res,
    Q1S8_Name,
    Q1S8_Descrition,
    Q1S8A_TakeCrystal,
    Q1S8A_TakeCrystal_res,
    Q1SDeath_name,
    Q1SDeath_title,
    Q1SDeath_Description,
    Q1SDeath_Description_Skip,
    Q1SDeathA_Next,
    Q1SDeathA_Next_res,
    Q1SDeathA_Skip,
    Q1SDeathA_Skip_res,
    /// <summary>
    /// These last seven members have no scene prefix. Appending after bag leaves every earlier
    /// value unchanged.
    /// </summary>
    chapter,
    prologue,
    empty,
    choseAction,
    health,
    attack,
    bag
}

/// <summary>
/// q1s0_intro through q1s8_final get values 0 to 8, matching the digit in their names, and
/// q1s_death is 9.
/// </summary>
public enum TQSceneKinds
{
    q1s0_intro,
    q1s1_torture,
    q1s2_guard,
    q1s3_prison_inside,
    q1s4_prison_inside_leader,
    q1s5_prison_outside,
    q1s6_tonnel,
    q1s7_bookworm,
    q1s8_final,
    q1s_death
}

/// <summary>
/// interlude is 0, so default(TQSceneTypes) is interlude.
/// </summary>
public enum TQSceneTypes
{
    interlude,
    action
}

/// <summary>
/// Finder is 0, Scout 1 and Warrior 2. SceneDialogPartyKinds and TrollTypes put Warrior before
/// Scout, so casting TQPlayerKinds.Scout (1) to either gives Warrior or WARRIOR.
/// </summary>
public enum TQPlayerKinds
{
    Finder,
    Scout,
    Warrior
}

public enum TQFindKinds
{
    Stone,
    Sword,
    HealthPotion,
    Acorn,
    Key,
    Ink
}

public enum TQActionDangerLevel
{
    normal,
    danger,
    sneak
}

/// <summary>
/// There are no _res members here, so values drift from the same-named TQLocalStrings members:
/// Q1S1A0_Wait is 1 here and 17 there. end is 52.
/// </summary>
public enum TQActionKinds
{
    Interlude_Run,
    Q1S1A0_Wait,
    Q1S1A1_LookAround,
    Q1S1A2_Cry,
    Q1S1A2_Cry_NoHealth,
    Q1S1A3_Ask,
    Q1S1A4_GivePotion,
    Q1S1A5_FollowSlugs,
    Q1S1A6_DrinkPotion,
    Q1S2A_DrinkPotion,
    Q1S2A_AskGuard,
    Q1S2A_StealKey,
    Q1S2A_AttackSword,
    Q1S2A_AttackNoSword,
    Q1S2A_AttackNoSwordNoHealth,
    Q1S3A_Knoking,
    Q1S3A_AskAboutPlace,
    Q1S3A_AskAboutEscape,
    Q1S3A_AskGoToTheLeader,
    Q1S3A_LookAround,
    Q1S3A_TakeAStone,
    Q1S4A_AskWhoAreYou,
    Q1S4A_AttackWithStone,
    Q1S4A_Attack,
    Q1S4A_Attack_LowHealth,
    Q1S4A_GoToCorner,
    Q1S5A_LookAround,
    Q1S5A_TalkWithGribler,
    Q1S5A_GiveAcorn,
    Q1S5A_AskForFight,
    Q1S5A_AttackGuardPrisonClosed,
    Q1S5A_AttackGuardPrisonOpen,
    Q1S5A_GoToTonnel,
    Q1S6A_LookAround,
    Q1S6A_GoWebWithGriblers,
    Q1S6A_GoWebNoGriblers,
    Q1S6A_ThrowStoneToWebWithGriblers,
    Q1S6A_ThrowStoneToWebWithGriblersWithoutSword,
    Q1S6A_ThrowStoneToWebNoGriblers,
    Q1S6A_CutWebSwordWithGriblers,
    Q1S6A_CutWebSwordNoGriblers,
    Q1S7A_AskForCrystal,
    Q1S7A_DrinkPotion,
    Q1S7A_AttackOnAsk,
    Q1S7A_TakeHostageWithSword,
    Q1S7A_AgreeToRiddles,
    Q1S7A_Answer_WisdomOfAncestors,
    Q1S7A_Answer_Fruits,
    Q1S7A_Answer_Attires,
    Q1S8A_TakeCrystal,
    Q1SDeathA_Next,
    Q1SDeathA_Skip,
    end,
}
public enum SceneDialogEmotions
{
    Normal,
    Sadness,
    Fear,
    Joy,
    Anger
}
/// <summary>
/// Finder, Warrior, Scout and Wizard (0 to 3) match TrollTypes' first four values, but Princess (4)
/// falls on TrollTypes.NONE.
/// </summary>
public enum SceneDialogPartyKinds
{
    Finder,
    Warrior,
    Scout,
    Wizard,
    Princess,
    Trader,
    Winterella,
    PeasantMale,
    PeasantFemale,
    WizardEvil,
    WinterellaDead
}

public enum PopUpMessageType
{
    Health,
    BrokenFind,
}

public enum Sounds
{
    ButtonClick,
    TrollVoicePressFinder,
    TrollVoicePressWarrior,
    TrollVoicePressScout,
    TrollStep,
    TrollDeath,
    TrollHurt,
    TrollAttack,
    TrollAttackBow,
    TrollEat,
    ButtonNextTurn,
    TrollPanelSelect,
    DoorOpen,
    DoorClosed,
    FightBoom,
    WorkshopOpen,
    TreeOpen,
    WallOpen,
    MarketOpen,
    FarmOpen,
    BuildingUpgrade,
    CraftBoom,
    CraftBegin,
    NewLevel,
    BookOpen,
    BookClose,
    BookNextPage,
    BookLookPage,
    OpenVillage,
    OpenMap,
    MarketDeal,
    TakeHack,
    TakeHand,
    TakeFromWater,
    TakePick,
    CellPickUp,
    CellPutDown,
    Web,
    WebRemove,
    BagOpen,
    BagCLose,
    EventGood,
    EventBad,
    ActionClearFog,
    SwitchOnAction,
    ActionHealth,
    SpiderStep,
    SpiderWin,
    SpiderDeath,
    SpiderEat,
    AntStep,
    AntWin,
    AntDeath,
    AntEat,
    BeeStep,
    BeeWin,
    BeeDeath,
    BeeEat,
    ScorpionStep,
    ScorpionWin,
    ScorpionDeath,
    ScorpionEat,
    SnowSpiderStep,
    SnowSpiderWin,
    SnowSpiderDeath,
    SnowSpiderEat,
    BuildingCrash,
    TQOpen,
    /// <summary>
    /// None is 68, not 0, so default(Sounds) is ButtonClick. TrollPressPrincess follows at 69.
    /// </summary>
    None,
    TrollPressPrincess,
}
public enum TrollTypes
{
    FINDER,
    WARRIOR,
    SCOUT,
    WIZARD,
    /// <summary>
    /// NONE is 4, between WIZARD (3) and PRINCESS (5), and default(TrollTypes) is FINDER.
    /// </summary>
    NONE,
    PRINCESS
}
/// <summary>
/// Gribler, Mole, Perun and Trojan all equal Troll (0). They compare equal to it, a switch cannot
/// have case labels for both Troll and an alias, and ToString on 0 may give any of these five
/// names.
/// </summary>
public enum WalkerTypes
{
    Troll,
    Enemy,
    Den,
    Trader,
    Winterella,
    PeasantMale,
    PeasantFemale,
    EvilWizard,
    Peasant,
    // Old names of Troll, still read where the walker is one of the player's trolls.
    Gribler = Troll,
    Mole = Troll,
    Perun = Troll,
    Trojan = Troll,
}

/// <summary>
/// Treasure is 0 here but 2 in MapEventTypes, and Hurricane is 4 here but 1 there, so values cannot
/// be cast between the two.
/// </summary>
public enum MapEventKinds
{
    Treasure,
    Research,
    Enemy,
    Buff,
    Hurricane,
}
public enum MapEventTypes
{
    None,
    Hurricane,
    Treasure,
    FogWitch,
    Trap,
    BeeAmbush,
    Map,
    EnemyTrail,
    AntsAmbush,
    SpidersAmbush,
    SnowSpidersAmbush,
    ScorpionsAmbush,
    HealthBerry,
    StrengthTree,
    DefenceTree,
    FrostyPaw,
    HotPaw,
    RushOfSteps,
    Pet,
    Stump,
    SnowSpider,
    Slug,
    FindMace,
    FindScroll,
    FindSunStone,
    FindQuartzAxe,
    FindArmor,
    FindPearl,
}

public enum SurfaceTypes
{
    /// <summary>
    /// None is 0 and the default, and QuestAcademy, QuestCave and QuestHole are 10 to 12.
    /// </summary>
    None,
    Desert,
    Forest,
    Mountains,
    River,
    Field,
    Village,
    Snow,
    SnowFire,
    SnowAfterCataclysm,
    QuestAcademy,
    QuestCave,
    QuestHole,
}

public enum WeatherTypes
{
    Storm,
    Clouds,
    Sun,
}

public enum SectorViewSelectionTypes
{
    Troll,
    Go,
    Enemy,
}
/// <summary>
/// NONE is 3, so default(MessageTypes) is GOOD.
/// </summary>
public enum MessageTypes
{
    GOOD,
    GARBAGE,
    BAD,
    NONE
}
/// <summary>
/// IsKnown is 0, so a default SectorStates means known, not fog.
/// </summary>
public enum SectorStates
{
    IsKnown,
    IsFog,
}
public enum WalkerStates
{
    GO,
    STAY,
    ATTACK,
}
public enum Locals
{
    Rus,
    Eng
}
