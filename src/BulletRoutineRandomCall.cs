/*
 * Pulses this object's UbhShotCtrl after random waits: when the elapsed time reaches a wait drawn
 * from randomMin to randomMax, it starts a shot routine, stops it the next frame, and draws a new
 * wait.
 */
using UnityEngine;

public class BulletRoutineRandomCall : MonoBehaviour
{	
	[SerializeField]
	private float randomMin;
	[SerializeField]
	private float randomMax;

	private float shotTime;
	private float time;
	private bool shotCheck;

	void OnEnable(){
		time = 0;
		shotTime = Random.Range(randomMin, randomMax);
	}

	void Update()
	{
		
		// 총 쏘고 멈추자
		if(shotCheck)
		{
			gameObject.GetComponent<UbhShotCtrl>().StopShotRoutine();
			shotCheck = false;
		}

		// 쏠 시간 다 되면 쏘자
		if(time >= shotTime)
		{
			gameObject.GetComponent<UbhShotCtrl>().StartShotRoutine();
			shotCheck = true;

			time = 0;
			shotTime = Random.Range(randomMin, randomMax);
		}
		else
		{
			time += Time.deltaTime;

		}
	}
}
