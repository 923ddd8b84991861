/*
 * Spawns and detonates an explosion prefab at the player on request, and when disabled moves
 * rebirthPoint to the player's spot and shakes the main camera.
 */
using UnityEngine;

public class PlayerExplosion : MonoBehaviour
{
	public	GameObject playerExplosion;
	public	GameObject	rebirthPoint;

	private	CameraShake cameraShake;

	void Start()
	{
		cameraShake = Camera.main.GetComponent<CameraShake>();
	}


	public void _PlayerExplosion()
	{
		GameObject playerExplode = Instantiate (playerExplosion) as GameObject;
		
		playerExplode.transform.position = gameObject.transform.position;
		
		playerExplode.GetComponent<Detonator> ().Explode ();
	}


	void OnDisable()
	{
		// 이펙트간섭 방지
		rebirthPoint.transform.position = gameObject.transform.position;
		cameraShake.PlayCameraShake();
	}

}
