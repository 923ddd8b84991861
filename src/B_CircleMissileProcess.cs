/*
 * Fires rings of boss missiles from B_NormalMissilePool: once intervalMax seconds build up, each
 * inactive pooled missile gets the next direction on a circle and this object's position, and the
 * staged batch is activated together.
 */
using UnityEngine;
using System.Collections.Generic;

public class B_CircleMissileProcess : MonoBehaviour
{
	private float x = 0;
	private float y = 1f;
	private float angle = 0;
	private float interval = 0;

	private float intervalMax = 1f;

	private List<GameObject> livePool = new List<GameObject>();
	private GameObject missileObj = null;

	public GameObject spritePause;
	private P_PauseButton pauseUI;

	void Start()
	{
		pauseUI = spritePause.GetComponent<P_PauseButton> ();
	}
	void Update()
	{
		interval += Time.deltaTime;

		if(interval >= intervalMax)
		{

			for (int i = 0 ; i < B_NormalMissilePool.Instance ().missilePoolSize ; i++)
			{
				if(pauseUI.isPause)
				{
					return;
				}

				missileObj = B_NormalMissilePool.Instance ().bossMissilePool [i];
				
				if(missileObj.activeSelf == false )
				{
					// Steps are 9 degrees; about 41 steps reach 2.05π, which resets the ring and
					// ends staging.
					angle += 0.05f * Mathf.PI;
					
					if(angle >= 2.05*Mathf.PI)
					{
						angle = 0;

						break;
					}
					
					// Angle 0 points straight down: sin gives x, -cos gives y.
					x = Mathf.Sin (angle);
					y = -Mathf.Cos (angle);
					
					B_DelayCircleMissile bossMissileInfo = missileObj.transform.GetComponent <B_DelayCircleMissile> ();
					
					bossMissileInfo.xDirection = x;
					bossMissileInfo.yDirection = y;
					missileObj.transform.position = gameObject.transform.position;

					livePool.Add (missileObj);
					

				}

			}

			for(int j = 0 ; j < livePool.Count; j ++)
			{
				// The timer resets only when something was staged.
				interval = 0;
				livePool[j].SetActive(true);
			}

			Debug.Log(livePool.Count);

			livePool.Clear ();
			
			Debug.Log(livePool.Count);

		}
	}


}
