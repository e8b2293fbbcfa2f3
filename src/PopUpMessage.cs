/*
 * Shows a floating number with a sprite that rises and fades, then destroys itself. Setup hides
 * both parts, picks the text colour from the number's sign, and starts a coroutine that reveals
 * them after the delay. The coroutine places the object at the parent's spot and detaches it, or
 * destroys it at once if there is no parent. Each frame Update moves it up and lowers alpha until
 * its travelled distance reaches maxDistance. Initialize must run before Setup, because UpdateView
 * uses the cached _transform.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PopUpMessage : MonoBehaviour {
    /// <summary>
    /// Alpha lost per second. A colour built from three components starts at alpha 1, so it reaches
    /// 0 after 1 / 0.2 = 5 s.
    /// </summary>
    private float speedColor = 0.2f;
    private float distance = 0;
    private float delay = 0;

    /// <summary>
    /// Used both as rise per second and as distance per second, so with maxDistance 1 the pop-up
    /// lives 1 / 0.2 = 5 s.
    /// </summary>
    private float speed = 0.2f;
    private float maxDistance = 1;

    [SerializeField]
    private Text value;
    [SerializeField]
    private SpriteRenderer image;

    [SerializeField]
    private Color colorGood = new Color(0.1f, 0.5f, 1.0f);
    [SerializeField]
    private Color colorBad = new Color(1, 0, 0);
    private Color colorCur = new Color(1, 0, 0);

    private bool isMove;
    private Transform _transform;

    public void Initialize()
    {
        _transform = transform;
    }

    public void Setup(sPopUpMessage sMessage, Transform parent, float delay)
    {
        Hide();
        this.delay = delay;
        SetupText(sMessage.value);
        SetupSprite(sMessage.sprite);
        StartCoroutine(Show(parent, delay));
        UpdateView();
    }

    private IEnumerator Show(Transform parent, float delay)
    {
        yield return new WaitForSeconds(delay);
        value.gameObject.SetActive(true);
        image.gameObject.SetActive(true);

        if(parent != null)
        {
            SetupParent(parent);
        }
        else
        {
            SwitchOff();
        }
    }

    private void Hide()
    {
        value.gameObject.SetActive(false);
        image.gameObject.SetActive(false);
    }

    private void SetupText(int textValue)
    {
        // Zero counts as good. The text shows only the magnitude, so -3 is drawn as "3" in
        // colorBad. colorCur is reassigned on each Setup, so its alpha restarts from the
        // configured colour.
        if (textValue >= 0)
        {
            colorCur = colorGood;
        }
        else
        {
            colorCur = colorBad;
        }
        value.text = Mathf.Abs(textValue).ToString();
    }

    private void SetupSprite(Sprite sprite)
    {
        image.sprite = sprite;
    }

    private void SetupParent(Transform parent)
    {
        // Parent, set local position, then unparent. Unity keeps the world position when the
        // parent is cleared, so the object stays where the parent was, 10 units back in the
        // parent's z, and no longer follows it.
        _transform.parent = parent;
        _transform.localPosition = new Vector3(0,0,-10);
        _transform.parent = null;
    }

    private void Update()
    {
        // Distance accumulates from the first frame after Setup, including the hidden delay, so
        // the delay uses up part of the 5 s lifetime.
        distance += speed * Time.deltaTime;
        if(distance >= maxDistance)
        {
            SwitchOff();
        }
        else
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        UpdateY();
        UpdateAlfa();
    }

    private void UpdateAlfa()
    {
        float a = colorCur.a - speedColor * Time.deltaTime;
        colorCur.a = a;
        value.color = colorCur;

        // The sprite keeps its own colours, tinted white, and shares the text's alpha.
        Color colorImage = Color.white;
        colorImage.a = a;
        image.color = colorImage;
    }

    private void UpdateY()
    {
        Vector3 curPos = _transform.localPosition;
        curPos.y += speed * Time.deltaTime;
        _transform.localPosition = curPos;
    }

    private void SwitchOff()
    {
        Destroy(this.gameObject);
    }
}
