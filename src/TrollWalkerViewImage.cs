/*
 * Draws the troll's walker sprite, chosen from the troll's walker assets by the walker's current
 * state, and mirrors both the sprite and the death transform to face left or right.
 */
using UnityEngine;

public class TrollWalkerViewImage : MonoBehaviour
{
    private SpriteRenderer image;
    [SerializeField] private Transform deathTransform;

    private ITroll troll;

	public void Initialize(ITroll troll){
		this.troll=troll;
        image = GetComponent<SpriteRenderer>();
	}

	public void SetImage(Sprite sprite){
		image.sprite=sprite;
	}

	public void UpdateView(){
        UpdateImage();
	}

	private void UpdateImage(){
        SetImage(troll.walkerAssets.GetImage(troll.walker.state));
	}

	public void LookDir(int dir){
		if(dir<0){
			// The y angle is dir times 180: dir -1 gives -180, a horizontal flip, while dir -2
			// would give -360, which is no flip. Zero or a positive dir restores 0.
			image.transform.localEulerAngles=new Vector3(0,dir*180,0);
            deathTransform.localEulerAngles = new Vector3(0, dir * 180, 0);
        }else{
			image.transform.localEulerAngles=new Vector3(0,0,0);
            deathTransform.localEulerAngles= new Vector3(0,0,0);
        }
	}

}
