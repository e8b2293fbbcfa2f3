using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One find on the book's contents page; a tap opens its page. An empty slot (None) is hidden.
/// </summary>
public class BookContentsFind : MonoBehaviour {
	[SerializeField] SpriteRenderer image;
	[SerializeField] Text findName;

	FindKinds kind = FindKinds.None;

	public void Setup(FindKinds kind) {
		this.kind = kind;
		gameObject.SetActive(kind != FindKinds.None);
		if (kind != FindKinds.None) {
			sFind s = FindsManager.Instance.dictionary.GetSFind(kind);
			image.sprite = s.mainSprite;
			findName.text = s.fName;
		}
	}

	/// <summary>
	/// Unity calls this on mouse release over the collider.
	/// </summary>
	public void OnMouseUp() {
		if (kind != FindKinds.None) {
			GetComponentInParent<BookContentsFinds>().SelectFind(kind);
		}
	}
}
