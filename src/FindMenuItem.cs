/*
 * Base for a find menu button: a press then release on it runs ProcessClick, which subclasses
 * override. Setup stores the find and hides the button when it is inactive.
 */
using UnityEngine;

public class FindMenuItem : MonoBehaviour
{
    [SerializeField] FindMenu menu;

    protected Find find;
    private bool isClick;
    public bool isActive;

    public void Setup(Find find, bool isActive)
    {
        this.find = find;
        isClick = false;
        this.isActive = isActive;
        gameObject.SetActive(isActive);
    }

    public void OnMouseDown()
    {
        isClick = true;
    }
    public void OnMouseUp()
    {
        // A release counts only if the press started on this item; Setup resets the flag.
        if(isClick)
        {
            ProcessClick();
        }
    }

    protected virtual void ProcessClick()
    {

    }
    
    public void Close()
    {
        menu.Close();
    }
}
