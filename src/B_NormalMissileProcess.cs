/*
 * Launches at most one missile per frame from B_NormalMissilePool: the first inactive one is
 * placed here, given the current direction and activated, and the angle then advances.
 */
using UnityEngine;

public class B_NormalMissileProcess : MonoBehaviour
{
	private float x = 0;
	private float y = 1f;
	private float angle = 0;

	public GameObject spritePause;
	private P_PauseButton pauseUI;

	private GameObject missileObj = null;

	void Start()
	{
		pauseUI = spritePause.GetComponent<P_PauseButton> ();
	}

	void Update()
	{
		for (int i = 0 ; i < B_NormalMissilePool.Instance ().missilePoolSize ; i++)
		{
			if(pauseUI.isPause)
			{
				return;
			}

			missileObj = B_NormalMissilePool.Instance ().bossMissilePool [i];
			
			if(missileObj.activeSelf == false)
			{
								
				B_NormalMissile bossMissileInfo = missileObj.transform.GetComponent <B_NormalMissile> ();
				
				bossMissileInfo.xDirection = x;
				bossMissileInfo.yDirection = y;
				missileObj.transform.position = gameObject.transform.position;
				missileObj.SetActive(true);
				
				// Mathf.Sin takes radians, so each shot turns the aim one radian; the first shot
				// uses the initial (0, 1), and at 360 the angle wraps while x and y keep the
				// angle-359 direction.
				angle ++;
				
				if(angle >= 360)
				{
					angle = 0;
					return;
				}

				x = Mathf.Sin (angle);
				y = -Mathf.Cos (angle);

				break;
			}
			
		}
	}


}
