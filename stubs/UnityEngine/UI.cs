// Stand-in for the Unity engine (not the engine itself): the UI components (UnityEngine.UI).
// Nothing is drawn or laid out: the components keep the values set on them.
using System;

namespace UnityEngine.EventSystems
{
  internal class NamespaceMarker
  {
  }
}

namespace UnityEngine.UI
{
  public class Graphic : MonoBehaviour
  {
    private Color colorField = Color.white;

    public Color color {
      get { return colorField; }
      set { colorField = value; }
    }
  }

  public class Image : Graphic
  {
    private Sprite spriteField;

    public Sprite sprite {
      get { return spriteField; }
      set { spriteField = value; }
    }
  }

  public class Text : Graphic
  {
    private string textField = "";
    private int fontSizeField = 14;

    public string text {
      get { return textField; }
      set { textField = value ?? ""; }
    }

    // A plain estimate: lines (explicit, and wrapped at the rect's width with characters half the font
    // size wide) times 1.15 font sizes.
    public float preferredHeight {
      get {
        RectTransform rt = transform as RectTransform;
        float width = rt == null ? 0f : rt.sizeDelta.x;
        int perLine = width > 0f ? Math.Max(1, (int)(width / (fontSizeField * 0.5f))) : int.MaxValue;
        int lines = 0;
        foreach (string line in textField.Split('\n'))
          lines += Math.Max(1, (line.Length + perLine - 1) / perLine);
        return lines * fontSizeField * 1.15f;
      }
    }
  }

  public class Selectable : MonoBehaviour
  {
    /// <summary>The target image: the Image beside it.</summary>
    public Image image {
      get { return GetComponent<Image>(); }
    }
  }

  public class Button : Selectable
  {
  }

  /// <summary>Lays nothing out.</summary>
  public class ContentSizeFitter : MonoBehaviour
  {
    public void SetLayoutVertical() {
    }
  }
}
