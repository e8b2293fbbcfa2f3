/*
 * One clickable tab of the recipe book. A mouse release sends its find type to the shared
 * bookmarks component, which then calls On or Off on each tab to swap the sprite and move the
 * image.
 */
using UnityEngine;

public class Bookmark : MonoBehaviour {

    [SerializeField]
    FindTypes findType;

    [SerializeField]
    BookOfRecipesBookmarks bookmarks;

    [SerializeField]
    SpriteRenderer image;

    [SerializeField]
    Sprite spriteActive;

    [SerializeField]
    Sprite spritePassive;

    [SerializeField]
    Transform imageTransform;

    /// <summary>
    /// On puts the image at the local origin with z of -1; Off drops it 10 units down with z of
    /// 0.5.
    /// </summary>
    Vector3 posOn = new Vector3(0, 0, -1);
    Vector3 posOff = new Vector3(0, -10, 0.5f);

    /// <summary>
    /// Unity calls this when the mouse button is released over this object's collider after being
    /// pressed on it.
    /// </summary>
    public void OnMouseUp() {
        OpenContents();
    }

    public void OpenContents() {
        bookmarks.OpenContents(findType);
    }

    public FindTypes GetFindType() {
       return findType;
    }


    public void On() {
        image.sprite = spriteActive;
       
        imageTransform.localPosition = posOn;
    }

    public void Off() {
        image.sprite = spritePassive;
        imageTransform.localPosition = posOff;
    }
}
