/*
 * Moves a pooled missile along its normalized direction; speed starts at -5 and gains 3 per
 * second, so it backs away, halts near 1.67 s, then flies forward.
 */
using UnityEngine;

public class B_DelayCircleMissile : MonoBehaviour
{

	private float _xDirection = 0;
	private float _yDirection = 0;
	private float speed = -5.0f;
	private float acc = 3.0f;

	void Update()
	{
		

		Vector3 dir = new Vector3(xDirection, yDirection, 0);
		dir.Normalize();

		speed += acc * Time.deltaTime;
		transform.position += dir * speed * Time.deltaTime;
		
	}

	public float xDirection
	{
		get { return _xDirection; }
		set { _xDirection = value; }
	}

	public float yDirection
	{
		get { return _yDirection; }
		set { _yDirection = value; }
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name.Contains("DestroyZone"))		
		{
			// Restores the starting speed for the missile's next use.
			speed = -5.0f;
			gameObject.SetActive(false);
		}
	}
}
