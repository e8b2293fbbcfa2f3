/*
 * Pulses its sprite's alpha between min and max at speed units per second, reversing at each
 * bound.
 */
using UnityEngine;

public class Shining : MonoBehaviour {

	SpriteRenderer image;
	public float speed = 1;
	public float min = 0.5f;
	public float max = 1f;
	int dir = 1;
	Shining shine;

	bool isSwitchOffSlowly;

	public void Initialize()
	{
		image = GetComponent<SpriteRenderer>();
		shine = GetComponent<Shining>();
	}

	// Use this for initialization
	void Start () 
	{
		image = GetComponent<SpriteRenderer>();
		shine = GetComponent<Shining>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		ProcessChange();
		CheckTarget();
	}
	
	void ProcessChange()
	{
		Color c = image.color;
		
		c.a += dir * speed * Time.deltaTime;
		image.color = c;
	}
	
	void CheckTarget()
	{
		Color c = image.color;
		if (c.a >= max && dir == 1 || c.a <= min && dir == -1)
		{
			// After SwitchOffSlowly, the component disables itself the next time the rising alpha
			// reaches max, so the sprite stays at its brightest. Shine clears the flag and
			// re-enables it.
			if (isSwitchOffSlowly && dir == 1)
				Hide();
			ChangeDir();
		}
	}
	
	void ChangeDir()
	{
		dir = -dir;
	}

	public void Shine()
	{
		isSwitchOffSlowly = false;
		shine.enabled = true;
	}

	public void SwitchOffSlowly()
	{
		isSwitchOffSlowly = true;
	}

	void Hide()
	{
		shine.enabled = false;
	}
}
