using UnityEngine;

/// <summary>
/// Shakes the camera for a short moment around where it stands, then puts it back.
/// </summary>
public class CameraShake : MonoBehaviour
{
	[SerializeField]
	private float shakeTime = 0.3f;
	[SerializeField]
	private float shakeAmount = 0.1f;
	private float remainTime = 0f;
	private Vector3 offset = Vector3.zero;

	public void PlayCameraShake()
	{
		remainTime = shakeTime;
	}

	void Update()
	{
		// Only the offset added last frame is taken back, so other moves of the camera are kept.
		transform.position -= offset;
		offset = Vector3.zero;
		if (remainTime > 0f)
		{
			remainTime -= Time.deltaTime;
			offset = new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
			transform.position += offset;
		}
	}
}
