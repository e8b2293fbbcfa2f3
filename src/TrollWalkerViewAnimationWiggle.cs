/*
 * Rocks a transform back and forth around z. Play sets a direction and a bound angle. Each frame,
 * Update adds speed times deltaTime times dir to zRot until the bound is passed, then turns toward
 * the other bound. Stop does not halt at once: it aims at angleNorm and sets a flag, so the next
 * time the target is reached the object is deactivated and its rotation reset.
 */
using UnityEngine;
public class TrollWalkerViewAnimationWiggle : IWalkerViewAnimation
{
    protected Transform _transform;

    [SerializeField] private GameObject transformObject;

    public float angleLeft = 1f;
    public float angleRight = -1f;
    public float speed = 200f;

    private float angleNorm;
    private float zRot;
    private int dir;
    private float angleTarget;
    private bool isStopAfterTarget;

    //---Initialize
    public override void Initialize()
    {
        _transform = transformObject.GetComponent<Transform>();
        isMove = false;
    }

    public override void Play()
    {
        Play(1);
    }

    public void Play(int dir)
    {
        Reset();
        isMove = true;
        isStopAfterTarget = false;
        this.dir = dir;
        ChoseAngleTarget();
        gameObject.SetActive(true);
    }

    //---Stop

    public override void Stop()
    {
        if (isMove)
        {
            // angleNorm is never assigned in this class, so the stop target is its default of 0;
            // the approach keeps the current dir.
            angleTarget = angleNorm;
            isStopAfterTarget = true;
        }
    }

    private void FullStop()
    {
        gameObject.SetActive(false);
        isMove = false;
        Reset();
    }
    //---Update
    public void Update()
    {
        if (isMove)
        {
            ProcessMove();
            CheckTarget();
        }
    }

    private void ProcessMove()
    {
        // At speed 200 and 60 fps one step is about 3.33 degrees, so from zRot 0 with dir 1 a
        // single frame passes the bound of 1 and flips the direction. zRot is not cleared by
        // Reset, so it carries over between plays.
        zRot += speed*Time.deltaTime*dir;
        Vector3 eulerSigh = new Vector3(0f, 0f, zRot);
        _transform.localEulerAngles = eulerSigh;
    }

    private void CheckTarget()
    {
        if (IsWiggleTarget())
        {
            if (isStopAfterTarget)
            {
                FullStop();
            }
            else
            {
                ChangeDir();
            }
        }
    }

    private bool IsWiggleTarget()
    {
        // The comparison follows the direction: a negative dir waits for zRot to drop to the
        // target, a positive one for it to reach or pass it.
        return dir < 0 ? zRot <= angleTarget : zRot >= angleTarget;
    }

    private void ChangeDir()
    {
        dir = -dir;
        ChoseAngleTarget();
    }

    private void ChoseAngleTarget()
    {
        // A positive dir aims at angleLeft (1 by default), a negative one at angleRight (-1).
        angleTarget = dir > 0 ? angleLeft : angleRight;
    }

    //---Reset
    public void Reset()
    {
        isStopAfterTarget = false;
        _transform.localEulerAngles = Vector3.zero;
    }
}
