/*
 * Plays the troll death effect by hiding the figure and showing this object; stopping shows the
 * figure again and, if the effect was playing, runs the walker's after-death action.
 */
using UnityEngine;

public class TrollWalkerViewAnimationDeath : IWalkerViewAnimation
{
	[SerializeField]
	private SpriteRenderer figureImage;

	[SerializeField]
	private TrollWalkerView walker;

	public override void Initialize()
	{
	}

	public override void Play()
	{
		if (walker.troll.parameters.isWeb || walker.troll.parameters.isFrozen)
		{
			// Play is passed as the callback, so it runs again after the web or freeze is removed.
			walker.troll.parameters.FreeFromWeb(Play);
		}
		else
		{
			SoundManager.Instance.Play(Sounds.TrollDeath);
			isMove = true;
			figureImage.gameObject.SetActive(false);
			base.gameObject.SetActive(true);
		}
	}

	public override void Stop()
	{
		if (isMove)
		{
			figureImage.gameObject.SetActive(true);
			isMove = false;
			walker.trollWalker.ActionAfterDie();
		}
		base.gameObject.SetActive(false);
	}
}
