/*
 * Winterella's enemy animations add a wiggle and a boom effect. The wiggle is initialized before
 * the base animations and the boom after them.
 */
using UnityEngine;

public class WinterellaAnimations : EnemyAnimations
{
    [SerializeField]
	private TrollWalkerViewAnimationWiggle wiggle;

    [SerializeField]
    private EnemyAnimationBoom boom;
   
    public override void Initialize(Enemy enemy)
    {
		wiggle.Initialize ();

        base.Initialize(enemy);

        boom.Initialize();
    }

    public override void PlayDie()
    {
        // The boom starts before the base death animation.
        PlayBoom();

        base.PlayDie();
    }

    public void PlayWiggle(int dir)
	{
		wiggle.Play (dir);
	}

    public void PlayBoom()
    {
        if(boom != null)
            boom.Play();
    }
    
	public override void Stop()
	{
		base.Stop ();

		wiggle.Stop ();
	}
}
