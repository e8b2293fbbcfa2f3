/*
 * Builds a lookup from each quest action kind to a record holding two localized string keys (a
 * name and a result) plus a danger level. The constructor creates the table and fills it in one
 * pass through InitQ1, so the table is complete before any caller can reach it. GetAction indexes
 * the table directly and returns the stored record itself, not a copy. TQsAction is the plain
 * record type the table stores.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the only reference to its table. Callers reach entries only through GetAction, so no entry
/// can be added or removed from outside after construction.
/// </summary>
public class TQActionsDictionary
{
    /// <summary>
    /// Keyed by action kind. Each value is created once in InitQ1, and that same instance is
    /// returned on every lookup of its kind.
    /// </summary>
    System.Collections.Generic.IDictionary<TQActionKinds, TQsAction> dictionary;

    public TQActionsDictionary()
    {
        dictionary = new Dictionary<TQActionKinds, TQsAction>();
        // InitQ1 must run here because GetAction has no fallback: a kind that was never added
        // makes the indexer throw KeyNotFoundException.
        InitQ1();
    }

    /// <summary>
    /// Registers the first quest's actions. Dictionary.Add throws ArgumentException on a key
    /// already present, so each kind can appear once, and calling this again on the same instance
    /// would fail at the first entry. In every entry the key matches the kind stored in the record,
    /// the result key is the name key with _res appended, and the danger level is normal.
    /// </summary>
    void InitQ1()
    {
        // This kind's string keys follow a different naming scheme from the kind itself, so
        // searching the strings by the kind's name will not find its texts.
        dictionary.Add(TQActionKinds.Interlude_Run,
            new TQsAction(TQActionKinds.Interlude_Run, TQLocalStrings.Q1S0_A1_Run, TQLocalStrings.Q1S0_A1_Run_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A0_Wait, new TQsAction(TQActionKinds.Q1S1A0_Wait,
            TQLocalStrings.Q1S1A0_Wait, TQLocalStrings.Q1S1A0_Wait_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A1_LookAround, new TQsAction(TQActionKinds.Q1S1A1_LookAround,
            TQLocalStrings.Q1S1A1_LookAround, TQLocalStrings.Q1S1A1_LookAround_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A2_Cry, new TQsAction(TQActionKinds.Q1S1A2_Cry,
            TQLocalStrings.Q1S1A2_Cry, TQLocalStrings.Q1S1A2_Cry_res, TQActionDangerLevel.normal));

        // Conditional variants such as this one are independent keys with their own texts. This
        // table holds no condition for choosing between a variant and its base action, so each new
        // variant needs its own entry here.
        dictionary.Add(TQActionKinds.Q1S1A2_Cry_NoHealth, new TQsAction(TQActionKinds.Q1S1A2_Cry_NoHealth,
           TQLocalStrings.Q1S1A2_Cry_NoHealth, TQLocalStrings.Q1S1A2_Cry_NoHealth_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A3_Ask, new TQsAction(TQActionKinds.Q1S1A3_Ask,
           TQLocalStrings.Q1S1A3_Ask, TQLocalStrings.Q1S1A3_Ask_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A4_GivePotion, new TQsAction(TQActionKinds.Q1S1A4_GivePotion,
            TQLocalStrings.Q1S1A4_GivePotion, TQLocalStrings.Q1S1A4_GivePotion_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A5_FollowSlugs, new TQsAction(TQActionKinds.Q1S1A5_FollowSlugs,
            TQLocalStrings.Q1S1A5_FollowSlugs, TQLocalStrings.Q1S1A5_FollowSlugs_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S1A6_DrinkPotion, new TQsAction(TQActionKinds.Q1S1A6_DrinkPotion,
            TQLocalStrings.Q1S1A6_DrinkPotion, TQLocalStrings.Q1S1A6_DrinkPotion_res, TQActionDangerLevel.normal));

        // Actions in different scenes can share a verb, like drinking the potion here and in the
        // earlier scene. They still stay distinct kinds with separate text keys.
        dictionary.Add(TQActionKinds.Q1S2A_DrinkPotion, new TQsAction(TQActionKinds.Q1S2A_DrinkPotion,
            TQLocalStrings.Q1S2A_DrinkPotion, TQLocalStrings.Q1S2A_DrinkPotion_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S2A_AskGuard, new TQsAction(TQActionKinds.Q1S2A_AskGuard,
            TQLocalStrings.Q1S2A_AskGuard, TQLocalStrings.Q1S2A_AskGuard_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S2A_StealKey, new TQsAction(TQActionKinds.Q1S2A_StealKey,
            TQLocalStrings.Q1S2A_StealKey, TQLocalStrings.Q1S2A_StealKey_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S2A_AttackSword, new TQsAction(TQActionKinds.Q1S2A_AttackSword,
            TQLocalStrings.Q1S2A_AttackSword, TQLocalStrings.Q1S2A_AttackSword_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S2A_AttackNoSword, new TQsAction(TQActionKinds.Q1S2A_AttackNoSword,
           TQLocalStrings.Q1S2A_AttackNoSword, TQLocalStrings.Q1S2A_AttackNoSword_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S2A_AttackNoSwordNoHealth, new TQsAction(TQActionKinds.Q1S2A_AttackNoSwordNoHealth,
           TQLocalStrings.Q1S2A_AttackNoSwordNoHealth, TQLocalStrings.Q1S2A_AttackNoSwordNoHealth_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S3A_Knoking, new TQsAction(TQActionKinds.Q1S3A_Knoking,
           TQLocalStrings.Q1S3A_Knoking, TQLocalStrings.Q1S3A_Knoking_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S3A_AskAboutPlace, new TQsAction(TQActionKinds.Q1S3A_AskAboutPlace,
           TQLocalStrings.Q1S3A_AskAboutPlace, TQLocalStrings.Q1S3A_AskAboutPlace_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S3A_AskAboutEscape, new TQsAction(TQActionKinds.Q1S3A_AskAboutEscape,
            TQLocalStrings.Q1S3A_AskAboutEscape, TQLocalStrings.Q1S3A_AskAboutEscape_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S3A_AskGoToTheLeader, new TQsAction(TQActionKinds.Q1S3A_AskGoToTheLeader,
            TQLocalStrings.Q1S3A_AskGoToTheLeader, TQLocalStrings.Q1S3A_AskGoToTheLeader_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S3A_LookAround, new TQsAction(TQActionKinds.Q1S3A_LookAround,
            TQLocalStrings.Q1S3A_LookAround, TQLocalStrings.Q1S3A_LookAround_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S4A_AskWhoAreYou, new TQsAction(TQActionKinds.Q1S4A_AskWhoAreYou,
            TQLocalStrings.Q1S4A_AskWhoAreYou, TQLocalStrings.Q1S4A_AskWhoAreYou_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S4A_AttackWithStone, new TQsAction(TQActionKinds.Q1S4A_AttackWithStone,
           TQLocalStrings.Q1S4A_AttackWithStone, TQLocalStrings.Q1S4A_AttackWithStone_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S4A_Attack, new TQsAction(TQActionKinds.Q1S4A_Attack,
          TQLocalStrings.Q1S4A_Attack, TQLocalStrings.Q1S4A_Attack_res, TQActionDangerLevel.normal));

        // The kind has an underscore before LowHealth, but its string keys do not. Take the key
        // names from this line, not from the kind, when editing the texts.
        dictionary.Add(TQActionKinds.Q1S4A_Attack_LowHealth, new TQsAction(TQActionKinds.Q1S4A_Attack_LowHealth,
          TQLocalStrings.Q1S4A_AttackLowHealth, TQLocalStrings.Q1S4A_AttackLowHealth_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S4A_GoToCorner, new TQsAction(TQActionKinds.Q1S4A_GoToCorner,
            TQLocalStrings.Q1S4A_GoToCorner, TQLocalStrings.Q1S4A_GoToCorner_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_LookAround, new TQsAction(TQActionKinds.Q1S5A_LookAround,
            TQLocalStrings.Q1S5A_LookAround, TQLocalStrings.Q1S5A_LookAround_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_TalkWithGribler, new TQsAction(TQActionKinds.Q1S5A_TalkWithGribler,
            TQLocalStrings.Q1S5A_TalkWithGribler, TQLocalStrings.Q1S5A_TalkWithGribler_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_GiveAcorn, new TQsAction(TQActionKinds.Q1S5A_GiveAcorn,
            TQLocalStrings.Q1S5A_GiveAcorn, TQLocalStrings.Q1S5A_GiveAcorn_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_AskForFight, new TQsAction(TQActionKinds.Q1S5A_AskForFight,
            TQLocalStrings.Q1S5A_AskForFight, TQLocalStrings.Q1S5A_AskForFight_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_AttackGuardPrisonClosed, new TQsAction(TQActionKinds.Q1S5A_AttackGuardPrisonClosed,
          TQLocalStrings.Q1S5A_AttackGuardPrisonClosed, TQLocalStrings.Q1S5A_AttackGuardPrisonClosed_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_AttackGuardPrisonOpen, new TQsAction(TQActionKinds.Q1S5A_AttackGuardPrisonOpen,
          TQLocalStrings.Q1S5A_AttackGuardPrisonOpen, TQLocalStrings.Q1S5A_AttackGuardPrisonOpen_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S5A_GoToTonnel, new TQsAction(TQActionKinds.Q1S5A_GoToTonnel,
            TQLocalStrings.Q1S5A_GoToTonnel, TQLocalStrings.Q1S5A_GoToTonnel_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_LookAround, new TQsAction(TQActionKinds.Q1S6A_LookAround,
            TQLocalStrings.Q1S6A_LookAround, TQLocalStrings.Q1S6A_LookAround_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_GoWebWithGriblers, new TQsAction(TQActionKinds.Q1S6A_GoWebWithGriblers,
            TQLocalStrings.Q1S6A_GoWebWithGriblers, TQLocalStrings.Q1S6A_GoWebWithGriblers_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_GoWebNoGriblers, new TQsAction(TQActionKinds.Q1S6A_GoWebNoGriblers,
            TQLocalStrings.Q1S6A_GoWebNoGriblers, TQLocalStrings.Q1S6A_GoWebNoGriblers_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblers, new TQsAction(TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblers,
            TQLocalStrings.Q1S6A_ThrowStoneToWebWithGriblers, TQLocalStrings.Q1S6A_ThrowStoneToWebWithGriblers_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblersWithoutSword, new TQsAction(TQActionKinds.Q1S6A_ThrowStoneToWebWithGriblersWithoutSword,
            TQLocalStrings.Q1S6A_ThrowStoneToWebWithGriblersWithoutSword, TQLocalStrings.Q1S6A_ThrowStoneToWebWithGriblersWithoutSword_res, TQActionDangerLevel.normal));


        dictionary.Add(TQActionKinds.Q1S6A_ThrowStoneToWebNoGriblers, new TQsAction(TQActionKinds.Q1S6A_ThrowStoneToWebNoGriblers,
            TQLocalStrings.Q1S6A_ThrowStoneToWebNoGriblers, TQLocalStrings.Q1S6A_ThrowStoneToWebNoGriblers_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_CutWebSwordWithGriblers, new TQsAction(TQActionKinds.Q1S6A_CutWebSwordWithGriblers,
            TQLocalStrings.Q1S6A_CutWebSwordWithGriblers, TQLocalStrings.Q1S6A_CutWebSwordWithGriblers_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S6A_CutWebSwordNoGriblers, new TQsAction(TQActionKinds.Q1S6A_CutWebSwordNoGriblers,
            TQLocalStrings.Q1S6A_CutWebSwordNoGriblers, TQLocalStrings.Q1S6A_CutWebSwordNoGriblers_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_AskForCrystal, new TQsAction(TQActionKinds.Q1S7A_AskForCrystal,
            TQLocalStrings.Q1S7A_AskForCrystal, TQLocalStrings.Q1S7A_AskForCrystal_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_DrinkPotion, new TQsAction(TQActionKinds.Q1S7A_DrinkPotion,
            TQLocalStrings.Q1S7A_DrinkPotion, TQLocalStrings.Q1S7A_DrinkPotion_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_AttackOnAsk, new TQsAction(TQActionKinds.Q1S7A_AttackOnAsk,
            TQLocalStrings.Q1S7A_AttackOnAsk, TQLocalStrings.Q1S7A_AttackOnAsk_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_TakeHostageWithSword, new TQsAction(TQActionKinds.Q1S7A_TakeHostageWithSword,
            TQLocalStrings.Q1S7A_TakeHostageWithSword, TQLocalStrings.Q1S7A_TakeHostageWithSword_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_AgreeToRiddles, new TQsAction(TQActionKinds.Q1S7A_AgreeToRiddles,
            TQLocalStrings.Q1S7A_AgreeToRiddles, TQLocalStrings.Q1S7A_AgreeToRiddles_res, TQActionDangerLevel.normal));

        // The three riddle answers are registered as peer actions. Nothing in this table marks
        // which answer is correct.
        dictionary.Add(TQActionKinds.Q1S7A_Answer_WisdomOfAncestors, new TQsAction(TQActionKinds.Q1S7A_Answer_WisdomOfAncestors,
            TQLocalStrings.Q1S7A_Answer_WisdomOfAncestors, TQLocalStrings.Q1S7A_Answer_WisdomOfAncestors_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_Answer_Fruits, new TQsAction(TQActionKinds.Q1S7A_Answer_Fruits,
            TQLocalStrings.Q1S7A_Answer_Fruits, TQLocalStrings.Q1S7A_Answer_Fruits_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S7A_Answer_Attires, new TQsAction(TQActionKinds.Q1S7A_Answer_Attires,
            TQLocalStrings.Q1S7A_Answer_Attires, TQLocalStrings.Q1S7A_Answer_Attires_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1S8A_TakeCrystal, new TQsAction(TQActionKinds.Q1S8A_TakeCrystal,
            TQLocalStrings.Q1S8A_TakeCrystal, TQLocalStrings.Q1S8A_TakeCrystal_res, TQActionDangerLevel.normal));

        // Death-scene actions sit in the same table, so one GetAction lookup serves them too.
        dictionary.Add(TQActionKinds.Q1SDeathA_Next, new TQsAction(TQActionKinds.Q1SDeathA_Next,
            TQLocalStrings.Q1SDeathA_Next, TQLocalStrings.Q1SDeathA_Next_res, TQActionDangerLevel.normal));

        dictionary.Add(TQActionKinds.Q1SDeathA_Skip, new TQsAction(TQActionKinds.Q1SDeathA_Skip,
            TQLocalStrings.Q1SDeathA_Skip, TQLocalStrings.Q1SDeathA_Skip_res, TQActionDangerLevel.normal));
    }

    /// <summary>
    /// Returns the shared record by direct indexing, with no TryGetValue fallback, so an
    /// unregistered kind throws KeyNotFoundException. The record's fields are public, so a caller
    /// that changes one changes it for every later lookup of that kind.
    /// </summary>
    public TQsAction GetAction(TQActionKinds kind)
    {
        return dictionary[kind];
    }
}


/// <summary>
/// Plain data record with public, mutable fields. The constructor copies its four arguments without
/// any checks, and the string keys are turned into text elsewhere.
/// </summary>
public class TQsAction
{
    /// <summary>
    /// Always equal to the key it is stored under in InitQ1, so a record fetched by kind can still
    /// report that kind.
    /// </summary>
    public TQActionKinds kind;
    public TQLocalStrings name;
    /// <summary>
    /// Key for the result text. In every entry of InitQ1 it is the name key with _res appended.
    /// </summary>
    public TQLocalStrings res;
    /// <summary>
    /// Every entry registered in InitQ1 uses normal, so this table sets no other level.
    /// </summary>
    public TQActionDangerLevel dangerLevel;

    public TQsAction(TQActionKinds kind, TQLocalStrings name, TQLocalStrings res, TQActionDangerLevel dangerLevel)
    {
        this.kind = kind;
        this.name = name;
        this.res = res;
        this.dangerLevel = dangerLevel;
    }
}
