/*
 * Turns pointer input on a find into a press, hold, drag and release cycle. OnMouseDown closes the
 * find menu, lifts the find and records where it rests. OnMouseOver counts time in the Touch state
 * and switches to Drag once dragMinTime has passed, telling CellsManager. OnMouseUp either looks
 * for a cell under the find or treats the press as a tap that opens the menu. dragState,
 * startPosition and cashedZ carry state between these callbacks.
 */
using UnityEngine;

public class FindDrag : MonoBehaviour
{
	/// <summary>
	/// Seconds the pointer must stay over a pressed find. At 60 fps that is about 12 frames.
	/// </summary>
	static private float dragMinTime = 0.2f;

	private float zUp = -60;
	private float zDown = -10;

	private Find find;
	private DragStates dragState;
	private Vector3 touchStart;
	private Vector3 startPosition;
	private Vector3 touchCurrent;
	private float timeTillDrag;
	/// <summary>
	/// World z taken just after lifting, so the find keeps its lifted depth while it follows the
	/// pointer.
	/// </summary>
	private float cashedZ;

	private Vector3 deltaUp = new Vector3(0.03f, 0.03f, 0f);

	private Camera camera;
	private Transform findTransform;

	public void Initialize()
	{
		find = GetComponent<Find>();

		findTransform = transform;

		camera = Camera.main;

		Reset ();
	}

	public void Reset()
	{
		dragState = DragStates.Release;

		ResetPosition ();
	}

	private void OnMouseDrag()
	{  
		// The find follows the pointer in the Touch state as well, so it moves before the hold
		// threshold is reached.
		if (dragState == DragStates.Touch || dragState == DragStates.Drag) 
		{
			// A second finger cancels the drag and returns the find to its cell.
			if (Input.touchCount > 1) 
				Drop ();
			else
				Drag ();
		}
	}

	private void Drop()
	{
		CellsManager.Instance.FindIsDropped ();

		Reset ();
	}

	private void Drag()
	{
		touchCurrent = camera.ScreenToWorldPoint (Input.mousePosition);

		touchCurrent.z = cashedZ;

		findTransform.position = touchCurrent;
	}

	private float GetCameraK()
	{
		// Example: a base size of 5 with an orthographic size of 10 and matching aspects gives
		// 0.5.
		return Settings.cameraBaseSize / camera.orthographicSize * (Settings.cameraBaseAspect / camera.aspect);
	}

	private void OnMouseOver()
	{
		if (dragState == DragStates.Touch) 
		{
			timeTillDrag += Time.deltaTime;

			if(timeTillDrag >= dragMinTime) 
			{
				dragState = DragStates.Drag;

				CellsManager.Instance.FindIsDragging (find);;
			}
		}
	}

	private void OnMouseDown()
	{
		ScreenManager.Instance.interfaceBlock.CloseFindMenu ();

		// The timer restarts on every press, so earlier holds do not count toward the threshold.
		timeTillDrag = 0;

		dragState = DragStates.Touch;

		touchStart = camera.ScreenToWorldPoint (Input.mousePosition);

		startPosition = findTransform.localPosition;

		// The find is lifted to zUp on press. startPosition keeps the resting depth zDown, so
		// ResetPosition puts the find back down in its cell.
		startPosition.z = zUp;

		findTransform.localPosition = startPosition;

		startPosition.z = zDown;

		cashedZ = findTransform.position.z;
	}

	private void OnMouseUp()
	{ 
		SoundManager.Instance.Play (Sounds.CellPutDown);

		// Only a press held past the threshold looks for a target cell. A quick tap is reset and
		// opens the find menu instead.
		if (dragState == DragStates.Drag) 
		{
			CheckHitInCell ();
		} else 
		{
			CellsManager.Instance.FindIsDropped ();

			ResetPosition ();

			ScreenManager.Instance.interfaceBlock.OpenFindMenu (find);
		}

		// Release makes later OnMouseDrag and OnMouseOver calls do nothing until the next press.
		dragState = DragStates.Release;
	}

	private void CheckHitInCell()
    {    
		int layerMask = 1 << 8;

		// The ray has no direction, so only a cell under the find's centre on that layer counts
		// as a hit.
		RaycastHit2D hit = Physics2D.Raycast (findTransform.position, Vector2.zero, Mathf.Infinity, layerMask);

		if (hit.collider != null)
        {
			ICellController cell = hit.collider.GetComponent<ICellController>();

			if (cell != null) 
            {
				// On a hit the find is left where it is, and CellsManager is given the find and
				// the target cell.
				CellsManager.Instance.FindIsDroppedOnCell (find, cell);

			} else 
            {
				CellsManager.Instance.FindIsDropped ();

				ResetPosition ();
			}
						
		} else 
        {
			CellsManager.Instance.FindIsDropped ();

			ResetPosition ();
		}
	}

	private void ResetPosition()
	{
		findTransform.localPosition = startPosition;

		// Scale is reset together with position.
		findTransform.localScale = Vector3.one;
	}
}
