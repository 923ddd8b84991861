/*
 * Homes a player missile on the object named _Boss at 10 units per second in the XY plane, from
 * activation until it touches the boss.
 */
using UnityEngine;
using System.Collections;

public class P_NormalMissile : MonoBehaviour {
	
	private Transform target;					    //목표물	
	private Transform targetPos;              	 	//목표물의 위치
	private float distance;                     	//거리

	float speed = 10.0f;

	private Vector3 dir = new Vector3(0,0,0);


	void OnEnable() 
	{       
		target 		= GameObject.Find ("_Boss").transform;
		targetPos 	= target.GetComponent<Transform> ();
		distance	= (targetPos.transform.position - transform.position).magnitude;
		
		StartCoroutine (missileProcess());
	}
	
	IEnumerator missileProcess()
	{
		
		// distance is taken once on enable and not changed here, so steering continues until the
		// object is deactivated.
		while(distance > 0)
		{
			dir = targetPos.transform.position - transform.position;
			dir.z = 0;
			dir.Normalize (); 
			
			transform.position += dir * Time.deltaTime * speed;
			
			
			yield return new WaitForEndOfFrame();
		}

		yield return null;

	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name.Contains("_Boss"))		
		{
			// Resetting the transform before deactivating returns the missile to its pool.
			gameObject.transform.position = new Vector3 (0, 0, 0);
			gameObject.transform.rotation = Quaternion.Euler(0 , 0 ,0);

			gameObject.SetActive(false);
		}
	}
}
