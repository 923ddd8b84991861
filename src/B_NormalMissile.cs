using UnityEngine;

/// <summary>
/// Bullet that moves along its normalised direction at a steady speed and goes back to the pool
/// on a DestroyZone.
/// </summary>
public class B_NormalMissile : MonoBehaviour
{
	private float _xDirection = 0;
	private float _yDirection = 0;
	private float speed = 3.0f;

	void Update()
	{
		Vector3 dir = new Vector3(xDirection, yDirection, 0);
		dir.Normalize();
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
			gameObject.SetActive(false);
		}
	}
}
