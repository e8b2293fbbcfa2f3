/*
 * Animates a found item flying between two points. Move puts it at a fixed start offset and shows
 * it. Each frame, Update steps it toward the target at a constant speed. Once it is within 0.01
 * units of the target, it stops, hides itself and calls the callback once.
 */
using UnityEngine;
using System;

public class TrollWalkerFind : MonoBehaviour
{
    [SerializeField] private Transform _transform;

    private Vector3 startPos=new Vector3(0f,0f,-2f);
    private float speedMove=2f;

    private Vector3 target;
    private bool isMove;
    private Action AfterAction;
    //---Reset
    public void Reset(){
		_transform.localPosition = startPos;
		isMove=false;
	}

    public void Move(Vector3 globalPositionStart, Vector3 globalPositionFinish, Action AfterAction)
    {
        Reset();
        // The target is the finish minus the start, used as a local position: start (1,1,0) and
        // finish (3,2,0) give the target (2,1), with z taken from the reset position, -2.
        Move(globalPositionFinish - globalPositionStart, AfterAction);
    }

    public void Move(Vector3 target, Action AfterAction){
        // Copying the current z keeps the motion in the item's own plane.
        target.z = _transform.localPosition.z;
        this.target =  target;
        isMove = true;
        this.AfterAction = AfterAction;
        Show();
    }

    private void Hide()
    {
        gameObject.SetActive(false);
    }

    private void Show()
    {
        gameObject.SetActive(true);
    }

    //---Update
    public void Update(){
        if (isMove)
        {
            ProcessMove();
            CheckTarget();
        }
    }

    private void ProcessMove()
    {
        // Moves 2 units per second whatever the frame rate.
        _transform.localPosition = Vector3.MoveTowards(_transform.localPosition, target, speedMove * Time.deltaTime);
    }

    private void CheckTarget(){
		if(Vector3.Distance(_transform.localPosition,target)<0.01f){
			Stop();
		}
	}

    private void Stop()
    {
        // isMove is cleared before the callback, so later Update calls do nothing until the next
        // Move.
        isMove = false;
        Hide();
        if (AfterAction != null) { AfterAction(); };
    }
}
