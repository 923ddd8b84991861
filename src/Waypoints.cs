using UnityEngine;

/// <summary>
/// A path of points, its child transforms in order. GetDirection gives the current point and moves
/// on to the next, wrapping, once the mover has come near it.
/// </summary>
public class Waypoints : MonoBehaviour
{
	public int int_wayIndex = 0;
	[SerializeField]
	private float reachDistance = 0.1f;

	public Vector3 StartPosition()
	{
		return transform.GetChild(0).position;
	}

	public Vector3 GetDirection(Transform mover)
	{
		Vector3 point = transform.GetChild(int_wayIndex).position;
		if ((point - mover.position).magnitude < reachDistance)
		{
			int_wayIndex = (int_wayIndex + 1) % transform.childCount;
		}
		return point;
	}
}
