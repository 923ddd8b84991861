/*
 * Builds a fixed array of inactive missile copies under this object and exposes it through a
 * static instance that the missile process scripts read. Filling runs as a coroutine one entry at
 * a time, so Instance() returns null before Start runs and unfilled slots stay null until the loop
 * ends.
 */
using System.Collections;
using UnityEngine;

public class B_NormalMissilePool : MonoBehaviour
{

	public GameObject missileObj;
	[SerializeField]
	private int _missilePoolSize = 10;



	private GameObject[] _bossMissilePool;

	public GameObject spritePause;

	private static B_NormalMissilePool _instance = null;
	public static B_NormalMissilePool Instance()
	{
		return _instance;
	}

	IEnumerator Start ()
	{	  
		if(_instance == null)
		{
			_instance = this;
		}
		else
		{
			Destroy (gameObject);
		}


		P_PauseButton pauseSprite = spritePause.GetComponent<P_PauseButton> ();

		_bossMissilePool = new GameObject[_missilePoolSize];

		for (int i = 0 ; i < missilePoolSize ; i ++)
		{
			// If paused during setup, filling waits here and goes on once play resumes.
			while(pauseSprite.isPause)
			{
				yield return null;
			}

			// Names end with the slot index, for example Normal_3.
			_bossMissilePool[i] = Instantiate(missileObj) as GameObject;
			_bossMissilePool[i].transform.parent = gameObject.transform;
			_bossMissilePool[i].name = "Normal_" + i;

			_bossMissilePool[i].SetActive(false);
		}
	}


	public int missilePoolSize
	{
		get {return _missilePoolSize;}
	}

	public GameObject[] bossMissilePool
	{
		get { return _bossMissilePool; }
	}


}
