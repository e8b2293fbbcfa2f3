/*
 * Shows the craft preview: the find sprite for a result kind, plus crystal and craft-button
 * sprites that are on for any kind except FindKinds.None.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingWorkshopCrystalCraft : MonoBehaviour {
	
	[SerializeField]
	private SpriteRenderer findImage;
	[SerializeField]
	private SpriteRenderer crystalImage;
	[SerializeField]
	private Image buttonCraftImage;
	[SerializeField]
	private Sprite spriteCrystalOn;
	[SerializeField]
	private Sprite spriteCrystalOff;
	[SerializeField]
	private Sprite spriteButtonCraftOn;
	[SerializeField]
	private Sprite spriteButtonCraftOff;

	public void Initialize(){

	}

	public void Setup(FindKinds findKind){
		SetupFindImage(findKind);
		SetupCrystalImage(findKind);
		SetupButtonImage(findKind);
	}

	private void SetupFindImage(FindKinds findKind){
		// FindKinds.None is also passed to FindsManager to get a sprite, so the find image is set
		// even when there is no result.
		findImage.sprite = FindsManager.Instance.GetFindSprite(findKind);
	}
	
	private void SetupCrystalImage(FindKinds findKind){
		if(findKind == FindKinds.None){
			crystalImage.sprite = spriteCrystalOff;
		} else {
			crystalImage.sprite = spriteCrystalOn;
		}
	}

	private void SetupButtonImage(FindKinds findKind){
		if(findKind == FindKinds.None){
			buttonCraftImage.sprite = spriteButtonCraftOff;
		} else {
			buttonCraftImage.sprite = spriteButtonCraftOn;
		}
	}
	/// <summary>
	/// Switched off when crafting starts; Setup turns it back on only if a later result is not
	/// None.
	/// </summary>
	public void SetInactiveButtonCraft(){
		buttonCraftImage.sprite = spriteButtonCraftOff;

	}
}
