/*
 * Walker view animation whose Initialize, Play and Stop are all empty, so playing it shows
 * nothing.
 */
using UnityEngine;

public class TrollWalkerViewAnimationSelectTroll : IWalkerViewAnimation 
{
    public TrollWalkerViewAnimationSelectTroll()
    {
        
    }

    public override void Initialize()
    {
        
    }

    public override void Play()
    {
        
    }

    public override void Stop()
    {
        
    }
    
}
