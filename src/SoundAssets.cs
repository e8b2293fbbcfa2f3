/*
 * Maps values of the Sounds enum to audio clips assigned in the Unity Inspector, so other code can
 * ask for a sound by enum value instead of holding clip references itself. The public fields are
 * grouped by Header attributes for editing. Initialize copies each field into a private dictionary
 * under its enum key, and GetClip reads from that dictionary. Initialize must run before the first
 * GetClip call, because the dictionary does not exist until then.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Serves as a shared clip registry. It plays nothing itself and returns only the AudioClip,
/// leaving playback to the caller.
/// </summary>
public class SoundAssets : MonoBehaviour
{
    /// <summary>
    /// Header only labels groups in the Inspector and has no effect at runtime. A field left
    /// unassigned stays null and is still registered, so its enum key returns null rather than
    /// throwing.
    /// </summary>
    [Header("Buildings")]
    public AudioClip DoorOpen;
    public AudioClip DoorClosed;
    public AudioClip WorkshopOpen;
    public AudioClip TreeOpen;
    public AudioClip WallOpen;
    public AudioClip MarketOpen;
    public AudioClip FarmOpen;
    public AudioClip BuildingUpgrade;
    public AudioClip CraftBoom;
    public AudioClip CraftBegin;
    public AudioClip MarketDeal;
    public AudioClip SwitchOnAction;
    public AudioClip BuildingCrash;

    [Header("Actions")]
    public AudioClip ActionClearFog;
    public AudioClip ActionHealth;

    [Header("Map")]
    public AudioClip Web;
    public AudioClip WebRemove;
    public AudioClip BagOpen;
    public AudioClip BagClose;
    public AudioClip EventBad;
    public AudioClip EventGood;

    [Header("Book")]
    public AudioClip BookOpen;
    public AudioClip BookClose;
    public AudioClip BookNextPage;
    public AudioClip BookLookPage;

    [Header("Cells")]
    public AudioClip CellPickUp;
    public AudioClip CellPutDown;

    [Header("Interface")]
    public AudioClip ButtonClick;
    public AudioClip ButtonNextTurn;
    public AudioClip TrollStep;
    public AudioClip TrollPanelSelect;
    public AudioClip NewLevel;
    public AudioClip OpenVillage;
    public AudioClip OpenMap;

    [Header("Resources")]
    public AudioClip TakeHand;
    public AudioClip TakePick;
    public AudioClip TakeFromWater;
    public AudioClip TakeHack;

    [Header("Trolls")]
    public AudioClip TrollVoicePressFinder;
    public AudioClip TrollVoicePressWarrior;
    public AudioClip TrollVoicePressScout;
    public AudioClip TrollVoicePressPrincess;
    public AudioClip TrollDeath;
    public AudioClip TrollHurt;
    public AudioClip TrollAttack;
    public AudioClip TrollAttackBow;
    public AudioClip TrollEat;
    

    [Header("Fight")]
    public AudioClip FightBoom;

    [Header("Enemies")]
    public AudioClip AntStep;
    public AudioClip AntWin;
    public AudioClip AntDeath;
    public AudioClip AntEat;
    public AudioClip BeeStep;
    public AudioClip BeeWin;
    public AudioClip BeeDeath;
    public AudioClip BeeEat;
    public AudioClip ScorpionStep;
    public AudioClip ScorpionWin;
    public AudioClip ScorpionDeath;
    public AudioClip ScorpionEat;
    public AudioClip SpiderStep;
    public AudioClip SpiderWin;
    public AudioClip SpiderDeath;
    public AudioClip SpiderEat;
    public AudioClip SnowSpiderStep;
    public AudioClip SnowSpiderWin;
    public AudioClip SnowSpiderDeath;
    public AudioClip SnowSpiderEat;

    /// <summary>
    /// This lowercase field is registered under the enum key TQOpen.
    /// </summary>
    [Header("TQ")]
    public AudioClip tqOpen;

    /// <summary>
    /// Stays null until Initialize runs. It holds the clip references that the fields had at that
    /// moment. Reassigning a field later has no effect on lookups until Initialize is called again.
    /// </summary>
    private IDictionary<Sounds, AudioClip> sounds;

    /// <summary>
    /// Builds a new dictionary on each call, so a second call replaces the mapping with the current
    /// field values. Dictionary.Add throws ArgumentException if one enum key is added twice in a
    /// single call.
    /// </summary>
    public void Initialize()
    {
        sounds = new Dictionary<Sounds, AudioClip>();
        sounds.Add(Sounds.CellPickUp, CellPickUp);
        sounds.Add(Sounds.CellPutDown, CellPutDown);
        sounds.Add(Sounds.ButtonClick, ButtonClick);
        sounds.Add(Sounds.ButtonNextTurn, ButtonNextTurn);
        sounds.Add(Sounds.TrollVoicePressFinder, TrollVoicePressFinder);
        sounds.Add(Sounds.TrollVoicePressWarrior, TrollVoicePressWarrior);
        sounds.Add(Sounds.TrollVoicePressScout, TrollVoicePressScout);
        sounds.Add(Sounds.TrollDeath, TrollDeath);
        sounds.Add(Sounds.TrollHurt, TrollHurt);
        sounds.Add(Sounds.TrollStep, TrollStep);
        sounds.Add(Sounds.TrollPanelSelect, TrollPanelSelect);
        sounds.Add(Sounds.DoorOpen, DoorOpen);
        sounds.Add(Sounds.DoorClosed, DoorClosed);
        sounds.Add(Sounds.FightBoom, FightBoom);
        sounds.Add(Sounds.WallOpen, WallOpen);
        sounds.Add(Sounds.WorkshopOpen, WorkshopOpen);
        sounds.Add(Sounds.MarketOpen, MarketOpen);
        sounds.Add(Sounds.TreeOpen, TreeOpen);
        sounds.Add(Sounds.TrollAttack, TrollAttack);
        sounds.Add(Sounds.TrollAttackBow, TrollAttackBow);
        sounds.Add(Sounds.FarmOpen, FarmOpen);
        sounds.Add(Sounds.BuildingUpgrade, BuildingUpgrade);
        sounds.Add(Sounds.CraftBoom, CraftBoom);
        sounds.Add(Sounds.CraftBegin, CraftBegin);
        sounds.Add(Sounds.NewLevel, NewLevel);
        sounds.Add(Sounds.BookOpen, BookOpen);
        sounds.Add(Sounds.BookClose, BookClose);
        sounds.Add(Sounds.BookNextPage, BookNextPage);
        sounds.Add(Sounds.BookLookPage, BookLookPage);
        sounds.Add(Sounds.OpenVillage, OpenVillage);
        sounds.Add(Sounds.OpenMap, OpenMap);
        sounds.Add(Sounds.MarketDeal, MarketDeal);
        sounds.Add(Sounds.TakeHack, TakeHack);
        sounds.Add(Sounds.TakeHand, TakeHand);
        sounds.Add(Sounds.TakePick, TakePick);
        sounds.Add(Sounds.TakeFromWater, TakeFromWater);
        sounds.Add(Sounds.Web, Web);
        sounds.Add(Sounds.WebRemove, WebRemove);
        sounds.Add(Sounds.BagOpen, BagOpen);
        // The key is the enum member BagCLose, paired with the BagClose field. Callers must use
        // that enum member to get this clip.
        sounds.Add(Sounds.BagCLose, BagClose);
        sounds.Add(Sounds.TrollEat, TrollEat);
        sounds.Add(Sounds.EventBad, EventBad);
        sounds.Add(Sounds.EventGood, EventGood);
        sounds.Add(Sounds.ActionClearFog, ActionClearFog);
        sounds.Add(Sounds.SwitchOnAction, SwitchOnAction);
        sounds.Add(Sounds.ActionHealth, ActionHealth);
        sounds.Add(Sounds.AntEat, AntEat);
        sounds.Add(Sounds.AntDeath, AntDeath);
        sounds.Add(Sounds.AntStep, AntStep);
        sounds.Add(Sounds.AntWin, AntWin);
        sounds.Add(Sounds.BeeEat, BeeEat);
        sounds.Add(Sounds.BeeDeath, BeeDeath);
        sounds.Add(Sounds.BeeStep, BeeStep);
        sounds.Add(Sounds.BeeWin, BeeWin);
        sounds.Add(Sounds.ScorpionEat, ScorpionEat);
        sounds.Add(Sounds.ScorpionDeath, ScorpionDeath);
        sounds.Add(Sounds.ScorpionStep, ScorpionStep);
        sounds.Add(Sounds.ScorpionWin, ScorpionWin);
        sounds.Add(Sounds.SpiderEat, SpiderEat);
        sounds.Add(Sounds.SpiderDeath, SpiderDeath);
        sounds.Add(Sounds.SpiderStep, SpiderStep);
        sounds.Add(Sounds.SpiderWin, SpiderWin);
        sounds.Add(Sounds.SnowSpiderEat, SnowSpiderEat);
        sounds.Add(Sounds.SnowSpiderDeath, SnowSpiderDeath);
        sounds.Add(Sounds.SnowSpiderStep, SnowSpiderStep);
        sounds.Add(Sounds.SnowSpiderWin, SnowSpiderWin);
        sounds.Add(Sounds.BuildingCrash, BuildingCrash);
        sounds.Add(Sounds.TQOpen, tqOpen);
        // This is the last registration. Any Sounds value not added above has no entry, and
        // GetClip will throw for it.
        sounds.Add(Sounds.TrollPressPrincess, TrollVoicePressPrincess);

    }

    /// <summary>
    /// Uses the dictionary indexer directly. It throws NullReferenceException if Initialize has not
    /// run, and KeyNotFoundException for a Sounds value that Initialize did not add. It returns
    /// null when the key exists but the matching field was left unassigned in the Inspector.
    /// </summary>
    public AudioClip GetClip(Sounds sound)
    {
        return sounds[sound];
    }
}
