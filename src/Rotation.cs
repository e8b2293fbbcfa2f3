/*
 * Spins its object around the z axis by speed degrees each second.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	Transform _transform;
	[SerializeField] float speed;


	void Start () 
	{
		_transform = GetComponent<Transform>();
	}
	
	void Update () 
	{
		Vector3 v = _transform.eulerAngles;
		v.z += Time.deltaTime * speed;
		_transform.eulerAngles = v;
	}
}
