/*
 * Each time more than 0.2 s of unpaused time has passed, the first inactive missile in
 * P_TrackingMissilePool is moved to this object and activated.
 */
using UnityEngine;

public class P_TrackingMissileProcess : MonoBehaviour
{
	private float interVal 		= 0;
	private float interValMax	= 0.2f;

	public GameObject spritePause;
	private P_PauseButton pauseUI;
	
	void Start ()
	{
		pauseUI = spritePause.GetComponent<P_PauseButton> ();
	}

	void Update ()
	{
		// Returning before the timer means paused time never counts.
		if (pauseUI.isPause) 
		{
			return;
		}

		interVal += Time.deltaTime;
	
		if (interVal > interValMax) 
		{
			interVal = 0;

			for (int i = 0; i < P_TrackingMissilePool.Instance().missilePoolSize; i ++) 
			{
				GameObject missileObj = P_TrackingMissilePool.Instance().missilePool [i];

				if (missileObj.activeSelf == false) 
				{

					missileObj.transform.position = gameObject.transform.position;

					missileObj.SetActive (true);

					break;
				}
		
			}
		}
	}



}
