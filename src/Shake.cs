/*
 * Moves its object through a list of offsets from where it stood when DoShake was called, then
 * snaps it back there. Each frame Update steps toward the current target at speed units per
 * second. Once within 0.01 of it, the next offset is chosen, and after the last one Stop restores
 * the start position.
 */
using UnityEngine;

public class Shake : MonoBehaviour {
    [SerializeField]
    fPoint[] path;
	[SerializeField]
	float speed;

	Transform _transform;
	Vector3 startPosition;
	Vector3 target;
	bool isMove;
	int curTargetNum;
	
	public void Setup(fPoint[] path)
	{
		this.path = path;
	}

	void Start () 
	{
		_transform = GetComponent<Transform>();
	}
	
	/// <summary>
	/// Needs Start to have run first, since _transform is set there.
	/// </summary>
	public void DoShake()
	{
		startPosition = _transform.localPosition;
		isMove = true;
		curTargetNum = 0;
		ChoseTarget();
	}

	void Update () 
	{
		if (isMove)
		{
			ProcessMove();
			CheckTarget();
		}
	}

	void ProcessMove()
	{
        _transform.localPosition = Vector3.MoveTowards(_transform.localPosition, target, speed * Time.deltaTime);
	}

   
    void NextPoint()
    {
        curTargetNum++;
        if (curTargetNum >= path.Length)
            Stop();
        else ChoseTarget();
    }

    void ChoseTarget()
    {
        target.x = startPosition.x + path[curTargetNum].x;
        target.y = startPosition.y + path[curTargetNum].y;
        target.z = startPosition.z;
    }

	void CheckTarget ()
	{
        if (Vector3.Distance(_transform.localPosition, target) <= 0.01f)
            NextPoint();
	}

	void Stop()
	{
		isMove = false;
		_transform.localPosition = startPosition;
	}
}
