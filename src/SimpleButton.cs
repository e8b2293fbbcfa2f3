/*
 * Button driven by Unity mouse callbacks. Pressing tints whichever of the sprite or UI image is
 * set to light grey; releasing restores white and calls ProcessClick.
 */
using UnityEngine;


public class SimpleButton : MonoBehaviour {

	bool isClick;
	
	[SerializeField] string actionName;
	[SerializeField] GameObject objectForNotification;
	[SerializeField] SpriteRenderer image;
    [SerializeField] UnityEngine.UI.Image _image;

	void Press()
	{
		isClick = true;

        SetColorBG(new Color(0.9f, 0.9f, 0.9f));
	}

	void Restore()
	{
        SetColorBG(Color.white);
	}

    void SetColorBG(Color color)
    {
        if (image != null)
            image.color = color;
        if (_image != null)
            _image.color = color;
    }


	public void OnMouseDown()
	{
		Press();
	}

	public void OnMouseUp()
	{
		Restore();
		
		if (isClick)
			ProcessClick();
	}

	/// <summary>
	/// By default sends actionName as a message to objectForNotification; subclasses may override
	/// this to act directly.
	/// </summary>
	protected virtual void ProcessClick()
	{
		if (objectForNotification != null)
			objectForNotification.SendMessage(actionName);
	}
}
