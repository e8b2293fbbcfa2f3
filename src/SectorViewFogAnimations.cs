/*
 * Drives all clouds of a sector together and passes a single end notice back to the fog view. Each
 * cloud reports when its fade ends; isAnim lets only the first report through and drops reports
 * after instant changes.
 */
using UnityEngine;

public class SectorViewFogAnimations : MonoBehaviour
{
	[SerializeField]
	private FogViewCloud[] clouds;

	private SectorViewFog fog;

	private bool isAnim;

	private bool isFog;

	public void Initialize(SectorViewFog fog)
	{
		this.fog = fog;
		for (int i = 0; i < clouds.Length; i++)
		{
			clouds[i].Initialize(this);
		}
	}

	public void SetState(bool isFog, bool isShowAnim)
	{
		isAnim = isShowAnim;
		this.isFog = isFog;
		for (int i = 0; i < clouds.Length; i++)
		{
			clouds[i].Play(isFog, isShowAnim);
		}
	}

	public void NotifyAnimEnded()
	{
		if (isAnim)
		{
			fog.NotifyAnimEnded();
		}
		isAnim = false;
	}
}
