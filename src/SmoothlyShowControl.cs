using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades every sprite, UI image and text below this object in and out, each relative to its own
/// alpha. The fade runs in Update, so Show may come before the object is switched on; a Hide on an
/// inactive object ends at once.
/// </summary>
public class SmoothlyShowControl : MonoBehaviour
{
    /// <summary>
    /// Seconds of a full fade. A changed sector is rebuilt 1.5 s after its hide starts, so this
    /// stays well below that.
    /// </summary>
    public float fadeTime = 0.3f;

    List<SpriteRenderer> sprites = new List<SpriteRenderer>();
    List<float> spriteAlphas = new List<float>();
    List<Graphic> graphics = new List<Graphic>();
    List<float> graphicAlphas = new List<float>();

    float visibility = 1;
    int direction;
    Action onHidden;

    /// <summary>
    /// May run again after children are added; parts already known keep their own alpha.
    /// </summary>
    public void Initialize()
    {
        SpriteRenderer[] newSprites = GetComponentsInChildren<SpriteRenderer>(true);
        for (int i = 0; i < newSprites.Length; i++)
        {
            if (!sprites.Contains(newSprites[i]))
            {
                sprites.Add(newSprites[i]);
                spriteAlphas.Add(newSprites[i].color.a);
            }
        }
        Graphic[] newGraphics = GetComponentsInChildren<Graphic>(true);
        for (int i = 0; i < newGraphics.Length; i++)
        {
            if (!graphics.Contains(newGraphics[i]))
            {
                graphics.Add(newGraphics[i]);
                graphicAlphas.Add(newGraphics[i].color.a);
            }
        }
    }

    /// <summary>
    /// Fades in from transparent; a fade-in under way goes on, a hide is cancelled.
    /// </summary>
    public void Show()
    {
        onHidden = null;
        if (direction != 1)
        {
            visibility = 0;
            Apply();
        }
        direction = 1;
    }

    /// <summary>
    /// Fades out, then calls onHidden; a later Hide replaces the callback of an earlier one.
    /// </summary>
    public void Hide(Action onHidden = null)
    {
        this.onHidden = onHidden;
        direction = -1;
        if (!gameObject.activeInHierarchy || visibility <= 0)
        {
            FinishHide();
        }
    }

    /// <summary>
    /// Opaque at once, with any fade cancelled.
    /// </summary>
    public void ResetTransparency()
    {
        Stop();
        visibility = 1;
        Apply();
    }

    /// <summary>
    /// Cancels the fade where it is, without calling back.
    /// </summary>
    public void Stop()
    {
        direction = 0;
        onHidden = null;
    }

    void Update()
    {
        if (direction == 0) return;

        visibility = Mathf.Clamp01(visibility + direction * Time.deltaTime / fadeTime);
        Apply();
        if (direction > 0 && visibility >= 1)
        {
            direction = 0;
        }
        else if (direction < 0 && visibility <= 0)
        {
            FinishHide();
        }
    }

    /// <summary>
    /// The state is reset before the callback, which may show again or destroy the object.
    /// </summary>
    void FinishHide()
    {
        visibility = 0;
        Apply();
        direction = 0;
        Action callback = onHidden;
        onHidden = null;
        if (callback != null) callback();
    }

    void Apply()
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i] == null) continue;
            Color c = sprites[i].color;
            c.a = spriteAlphas[i] * visibility;
            sprites[i].color = c;
        }
        for (int i = 0; i < graphics.Count; i++)
        {
            if (graphics[i] == null) continue;
            Color c = graphics[i].color;
            c.a = graphicAlphas[i] * visibility;
            graphics[i].color = c;
        }
    }
}
