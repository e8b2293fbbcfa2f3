/*
 * Swings an action icon from side to side while fading it, then hides its ActionView and restores
 * the icon. Initialize must run first, because Update, Reset and Stop use the view and renderer it
 * fetches. Do starts the motion, and each Update frame rotates, fades and checks whether the
 * current target angle was passed.
 */
using UnityEngine;

public class ActionViewAnimation : MonoBehaviour
{
    [SerializeField]
    Transform _transform;

    float angleNorm = 0;
    float angleLeft = 20;
    float angleRight = -20;

    float speed = 200;
    float alfaSpeed = 1.5f;

    ActionView view;
    SpriteRenderer image;

    float zRot = 0;
    public bool isMove = false;
    int dir = 0;

    int step = 0;
    const int stepMax = 2;

    float angleTarget = 0;

    public bool isNeedAimation = true;

    public void Press()
    {
        // Tilts to the right angle without starting motion.
        _transform.localEulerAngles = new Vector3(0, 0, angleRight);
    }

    public void Reset()
    {
        isMove = false;
        image.color = Color.white;
        zRot = 0;
        _transform.localEulerAngles = Vector3.zero;
    }

    public void Do()
    {
        step = 0;
        isMove = true;
        dir = 1;
        // The first target is the +20 side. At 200 degrees per second it is reached in 0.1 s, then
        // -20 after 0.2 s, then +20 after 0.2 s. That third turn makes step 3, which exceeds
        // stepMax and stops the swing after about 0.5 s. By then alpha has dropped by about 0.75.
        ChoseAngleTarget();
    }

    public void Update()
    {
        if (isMove)
        {
            ProcessMove();
            ProcessTranspChange();
            CheckTarget();
        }
    }

    void ProcessMove()
    {
        // Reset clears zRot, so every swing starts from 0.
        zRot += speed * Time.deltaTime * dir;
        Vector3 rot = new Vector3(0, 0, zRot);
        _transform.localEulerAngles = rot;
    }

    void ProcessTranspChange()
    {
        Color c = image.color;
        c.a -= alfaSpeed * Time.deltaTime;
        image.color = c;
    }

    void CheckTarget()
    {
        // The comparison is by direction because a frame's step can overshoot the target rather
        // than land on it.
        if (dir < 0)
        {
            if (zRot <= angleTarget)
            {
                ChangeDir();
            }
        }
        else
        {
            if (zRot >= angleTarget)
            {
                ChangeDir();
            }
        }
    }

    void ChangeDir()
    {
        // The direction flips before the new target is chosen, so the target always lies on the
        // side being moved toward.
        dir = -dir;
        ChoseAngleTarget();
        CheckStop();
    }

    void ChoseAngleTarget()
    {
        if (dir > 0)
        {
            angleTarget = angleLeft;
        }
        else
        {
            angleTarget = angleRight;
        }
    }

    void CheckStop()
    {
        step++;

        if (step > stepMax)
        {
            Stop();
        }
    }

    public void Stop()
    {
        isMove = false;
        // The view is hidden before Reset restores full opacity and zero rotation, so the reset
        // pose is not seen on a shown icon.
        view.Hide();
        Reset();
    }

    public void Initialize()
    {
        view = GetComponent<ActionView>();
        image = _transform.gameObject.GetComponent<SpriteRenderer>();
    }
}
