/*
 * Keeps the day counters: dayOfWeek cycles from 1 to 7 and daySinceBegin counts up from 1. On day
 * 7, NextDay gives day 8, which wraps to 1 and triggers the weekly troll resurrection, while
 * daySinceBegin keeps growing.
 */
using UnityEngine;

public class WorldTime: MonoBehaviour
{
    public int dayOfWeek
    {
        get;
        private set;
    }

    public int daySinceBegin
    {
        get;
        private set;
    }

    public void Initialize()
    {
        dayOfWeek = 1;
        daySinceBegin = 1;  
    }

    public void Setup(lGameState data)
    {
        dayOfWeek = data.dayOfWeek;
        daySinceBegin = data.daySinceBegin;
        ScreenManager.Instance.interfaceBlock.UpdateView();
    }

    public void NextDay()
    {
        daySinceBegin += 1;
        dayOfWeek += 1;

        if(dayOfWeek > 7)
        {
            dayOfWeek = 1;
            TrollsManager.Instance.ProcessResurrection();
        }
    }
}
