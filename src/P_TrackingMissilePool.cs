/*
 * Pre-creates _missilePoolSize inactive tracking missiles named Missile_0, Missile_1 and so on
 * under this object, and publishes the pool through a static instance used by
 * P_TrackingMissileProcess. The array is allocated before the coroutine fills it, so some entries
 * are null until filling ends, and Instance() stays null until Start runs.
 */
using System.Collections;
using UnityEngine;

public class P_TrackingMissilePool : MonoBehaviour
{
	public GameObject missileObj;
	private GameObject[] _missilePool;

	[SerializeField]
	private int _missilePoolSize = 10;

	public GameObject spritePause;


	private static P_TrackingMissilePool _instance = null;
	public static P_TrackingMissilePool Instance()
	{
		return _instance;
	}



	// Use this for initialization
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

		_missilePool = new GameObject[_missilePoolSize];
		for(int i = 0 ; i < missilePoolSize ; i ++)
		{
			// While paused, filling waits here and goes on once play resumes.
			while(pauseSprite.isPause)
			{
				yield return null;
			}

		 	_missilePool[i] = Instantiate(missileObj) as GameObject;
			_missilePool[i].transform.parent = gameObject.transform;
			_missilePool[i].name = "Missile_" + i;
			_missilePool[i].SetActive(false);
		}
	}

	public GameObject[] missilePool
	{
		get {return _missilePool;}
	}

	public int missilePoolSize
	{
		get { return _missilePoolSize;}
	}
}
