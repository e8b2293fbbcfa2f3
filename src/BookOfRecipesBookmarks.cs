/*
 * Keeps the recipe book's bookmark tabs in step with the page the dialog shows. Opening contents
 * for a find type forwards that type to the dialog, then switches on only the tabs of that type.
 */
using UnityEngine;


public class BookOfRecipesBookmarks : MonoBehaviour
{
    [SerializeField]
    BookOfRecipesDialog dialog;
    [SerializeField]
    Bookmark[] bookmarks;




    public void OpenBookmark(FindTypes findType) {
        OpenContents(findType);
        SetupBookmarks(findType);
    }

    public void OpenContents(FindTypes findType) {
        dialog.OpenContents(findType);
        SetupBookmarks(findType);
    }

    /// <summary>
    /// Tabs whose find type matches turn on and every other tab turns off; if no tab matches, all
    /// of them end off.
    /// </summary>
    public void SetupBookmarks(FindTypes findType) {
        for (int i = 0; i < bookmarks.Length; i++)
        {
            if (bookmarks[i].GetFindType() == findType)
            {
                bookmarks[i].On();
            }
            else
            {
                bookmarks[i].Off();
            }
        }
        
    }

    
}
