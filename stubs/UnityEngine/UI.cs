// Stand-in for the Unity engine (not the engine itself): the UI components (UnityEngine.UI) and
// UnityEvent. Nothing is drawn or laid out: the components keep the values set on them; a Button's
// onClick is a real event.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
  public class UIBehaviour : MonoBehaviour
  {
  }
}

namespace UnityEngine.UI
{
  public class Graphic : EventSystems.UIBehaviour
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

  public class Selectable : EventSystems.UIBehaviour
  {
    private Image imageField;

    /// <summary>The target image: the one set, else the Image beside it.</summary>
    public Image image {
      get { return imageField != null ? imageField : GetComponent<Image>(); }
      set { imageField = value; }
    }
  }

  public class Button : Selectable
  {
    public class ButtonClickedEvent : UnityEvent
    {
    }

    private ButtonClickedEvent onClickField = new ButtonClickedEvent();

    public ButtonClickedEvent onClick {
      get { return onClickField; }
      set { onClickField = value; }
    }
  }

  /// <summary>Lays nothing out.</summary>
  public class ContentSizeFitter : EventSystems.UIBehaviour
  {
    public void SetLayoutVertical() {
    }
  }
}

namespace UnityEngine.Events
{
  public delegate void UnityAction();

  public abstract class UnityEventBase
  {
    // A copy for a clone: listeners whose target is an object inside the cloned hierarchy are bound
    // to the clone's counterpart.
    internal abstract UnityEventBase CloneFor(Dictionary<Object, Object> map);
  }

  public class UnityEvent : UnityEventBase
  {
    private readonly List<UnityAction> listeners = new List<UnityAction>();

    public void AddListener(UnityAction call) {
      listeners.Add(call);
    }

    public void RemoveListener(UnityAction call) {
      listeners.Remove(call);
    }

    public void RemoveAllListeners() {
      listeners.Clear();
    }

    public void Invoke() {
      foreach (UnityAction a in listeners.ToArray()) a();
    }

    internal override UnityEventBase CloneFor(Dictionary<Object, Object> map) {
      UnityEvent copy = (UnityEvent)Activator.CreateInstance(GetType(), true);
      foreach (UnityAction a in listeners) {
        Object target = a.Target as Object;
        Object mapped;
        if (!ReferenceEquals(target, null) && map.TryGetValue(target, out mapped))
          copy.listeners.Add((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), mapped, a.Method));
        else
          copy.listeners.Add(a);
      }
      return copy;
    }
  }
}
