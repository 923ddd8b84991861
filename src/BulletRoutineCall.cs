/*
 * Pulses this object's UbhShotCtrl: every delay seconds it starts a shot routine and stops it
 * again on the next frame.
 */
using UnityEngine;

public class BulletRoutineCall : MonoBehaviour
{	
	[SerializeField]
	private float delay;
	private float delayTime;
	private bool shotCheck;

	void OnEnable(){
		// Re-enabling restarts the countdown from zero.
		delayTime= 0;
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
		if(delayTime >= delay)
		{
			gameObject.GetComponent<UbhShotCtrl>().StartShotRoutine();
			shotCheck = true;

			delayTime = 0;
		}
		else
		{
			delayTime += Time.deltaTime;

		}
	}
}
