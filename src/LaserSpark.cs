/*
 * Shows the laser's legacy particle emitter while Fire1 is held: a press starts a coroutine that
 * keeps emit on each frame until release. Enabling or disabling the component turns the emitter's
 * active flag on or off.
 */
using UnityEngine;
using System.Collections;

public class LaserSpark : MonoBehaviour
{
	[SerializeField]
	private ParticleEmitter	laserSpark;


	void OnEnable(){
		
		laserSpark	= gameObject.GetComponent<ParticleEmitter> ();
		laserSpark.active	= true;
		
	}
	
	void Start()
	{
		laserSpark		= gameObject.GetComponent<ParticleEmitter> ();
		laserSpark.emit	= false;
	}
	
	void Update()
	{
		if( Input.GetButtonDown("Fire1"))
		{	
			StartCoroutine(AcitveSpark());
		}   
		
	}
	
	void OnDisable(){
		StopCoroutine (AcitveSpark());
		
		laserSpark.active	= false;
		
	}
	
	
	
	IEnumerator AcitveSpark(){
		
		while( Input.GetButton("Fire1"))
		{	
			laserSpark.emit	= true;
			
			yield return null;
			
		}
		
		
		laserSpark.emit = false;
		
		yield return null;
	}

	


}
