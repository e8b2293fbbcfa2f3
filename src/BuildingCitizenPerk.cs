using UnityEngine;

/// <summary>
/// One perk icon of a citizen, lit while the troll can use it; a tap tells what it does.
/// </summary>
public class BuildingCitizenPerk : MonoBehaviour {
	[SerializeField] SpriteRenderer image;

	sAction action;

	public void SetupAction(sAction action, bool isAv) {
		this.action = action;
		gameObject.SetActive(true);
		image.sprite = isAv ? action.spriteOn : action.spriteOff;
	}

	public void Hide() {
		gameObject.SetActive(false);
	}

	public void OnMouseUp() {
		if (action != null) {
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(action.Name, action.Description);
		}
	}
}
