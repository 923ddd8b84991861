/*
 * Plays the boss death effect. Every frame it shakes the main camera, which must carry a
 * CameraShake. Every half second it moves the small explosion to a random point around this
 * object, shrinks its size by 0.05 and fires it. The random area narrows as timePerPosValue grows
 * by one per nine seconds. LastExplosion fires the big explosion at this object's position.
 */
using UnityEngine;

public class BossExplosion : MonoBehaviour {
	#region Variable
	public GameObject bossExplosion;
	public GameObject smallExplosion;

	private float explosionInterval = 0;
	private float explosionIntervalMax = 0.5f;

    private float timePerPosValue = 0;

    private float decreaseValue = 0;

    private CameraShake cameraShake;
    #endregion

    #region Func
    void Start()
    {
      // Found once here because Update calls it every frame with no null check.
      cameraShake = Camera.main.GetComponent<CameraShake>();
    }
	void Update(){
        cameraShake.PlayCameraShake();
		explosionInterval += Time.deltaTime;
        
		timePerPosValue += Time.deltaTime / 9.0f;

		if(explosionInterval >explosionIntervalMax){
            explosionInterval = 0;
			smallExplosion.GetComponent<Detonator>().size -= 0.05f;

            // Half-width is 0.8 minus timePerPosValue. At 4.5 seconds that is 0.8 - 0.5 = 0.3, so
            // the blast lands within 0.3 units of the centre on each axis.
            smallExplosion.transform.position = new Vector2(Random.Range(transform.position.x - (0.8f - timePerPosValue), transform.position.x + (0.8f - timePerPosValue)), Random.Range(transform.position.y - (0.8f - timePerPosValue), transform.position.y + (0.8f - timePerPosValue)));
			smallExplosion.GetComponent<Detonator>().Explode();
            decreaseValue += 0.05f;
		}

	}
	#endregion
	public void LastExplosion()
	{
		bossExplosion.transform.position = gameObject.transform.position;
		bossExplosion.GetComponent<Detonator>().Explode();
	}
}
