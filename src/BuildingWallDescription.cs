/*
 * Wall description panel that only shows and hides itself; Initialize and UpdateView do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingWallDescription : MonoBehaviour 
{

    public void Initialize()
    {
        
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }


    public void UpdateView()
    {
       
    }
}
