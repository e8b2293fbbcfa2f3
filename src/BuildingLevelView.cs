/*
 * Picks a level badge by using the level number as an index into levels, either directly or
 * through a flip animation.
 */
using UnityEngine;

public class BuildingLevelView : MonoBehaviour {
	[SerializeField]	SpriteRenderer		image;
	[SerializeField]	Sprite[]			levels;
	[SerializeField]	ImageFlipChanger	flip;


	public void Setup(int level) {
		image.sprite 	= levels[level];
		if ( flip != null ) {
			flip.Reset();
		}
	}

	public void PlayUpgrade(int level) {
		flip.Play( levels[level] );
	}
	
}
