using System;
using UnityEngine;

/// <summary>
/// The den on the map: its image (DenWalkerViewImage) and the fade in and out.
/// </summary>
public class DenWalkerView : MonoBehaviour
{
    [SerializeField] private DenWalkerViewImage image;
    [SerializeField] private SmoothlyShowControl smoothlyShowControl;

    private Den den;

    public void Initialize(Den den)
    {
        this.den = den;
        image.Initialize(den);
        smoothlyShowControl.Initialize();
    }

    public void UpdateView()
    {
        image.UpdateView();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        smoothlyShowControl.Show();
    }

    /// <summary>
    /// The den fades out and then after runs, which removes it from the map.
    /// </summary>
    public void Kill(Action after)
    {
        smoothlyShowControl.Hide(after);
    }
}
