/*
 * Holds the per-enemy sprite sets read by the view and the image animations. Each getter returns
 * the serialized array itself, not a copy.
 */
using UnityEngine;

public class EnemyLocalAssets : MonoBehaviour 
{
	public Sprite mainSprite;
	public Sprite[] move;
	public Sprite[] die;
	public Sprite[] win;
	public Sprite[] range;

	public Sprite GetSprite()
	{
		return mainSprite;
	}

	public Sprite[] GetMoveSprites()
	{
		return move;
	}

	public Sprite[] GetDieSprites()
	{
		return die;
	}

	public Sprite[] GetWinSprites()
	{
		return win;
	}

	public Sprite[] GetRangeSprites()
	{
		return range;
	}
}
