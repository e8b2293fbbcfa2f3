/*
 * Holds the fixed description of one action type: state sprites, perk flag, minimum level,
 * accepted instruments, sound and alarm flag. It also stores localized name and description keys,
 * which are resolved through LangManager each time they are read.
 */
using System.Collections.Generic;
using UnityEngine;

public class sAction
{
    private LocalStrings name;
    private LocalStrings description;

    public ActionTypes actionType;
    public Sprite spriteOn;
    public Sprite spriteOff;
    public Sprite spriteBlock;
    public bool isPerk;
    public int minLevel;
    public List<FindKinds> instruments;
    public Sounds sound;
    public bool isNeedAlarm;

    public sAction(ActionTypes actionType, FindKinds[] instruments, int minLevel,
                          bool isPerk, bool isNeedAlarm, Sprite spriteOn, Sprite spriteOff,
                            Sprite spriteBlock, LocalStrings name, Sounds sound, LocalStrings descrition)
    {
        this.actionType = actionType;
        this.spriteOn = spriteOn;
        this.spriteOff = spriteOff;
        this.spriteBlock = spriteBlock;
        this.isPerk = isPerk;
        this.minLevel = minLevel;
        this.name = name;
        this.description = descrition;
        this.sound = sound;

        // The instruments array is copied into a new list, so later edits to the caller's array do
        // not change this entry. A null array makes the List constructor throw.
        this.instruments = new List<FindKinds>(instruments);
        this.isNeedAlarm = isNeedAlarm;
    }

    public string Name
    {
        get
        {
            // The name is looked up on every read, so it follows the current language.
            return LangManager.I.S(name);
        }
    }

    public string Description
    {
        get
        {
            return LangManager.I.S(description);
        }
    }

    public bool IsNeedInstrument()
    {
        // An empty instrument list means the action needs no tool.
        return instruments.Count > 0;
    }

    public bool IsContainInstrument(FindKinds instrument)
    {
        return instruments.Contains(instrument);
    }
}
