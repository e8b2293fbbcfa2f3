/*
 * Mod feature data: step and treasure integers set at construction.
 */
using UnityEngine;

public class sFindMod : sIFindFeature
{
    public int step;
    public int treasure;

    public sFindMod(int step, int treasure)
    {
        this.step = step;
        this.treasure = treasure;
    }
}
