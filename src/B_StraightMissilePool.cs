/*
 * Keeps a static instance holding an array of inactive copies of missileObj, parented under this
 * object for reuse. Start allocates the whole array first and fills it slot by slot as a
 * coroutine, so readers see null entries until filling ends.
 */
using System.Collections;
using UnityEngine;

public class B_StraightMissilePool : MonoBehaviour
{

	public GameObject missileObj;
	[SerializeField]
	private int _missilePoolSize = 10;



	private GameObject[] _bossMissilePool;

	public GameObject spritePause;


	private static B_StraightMissilePool _instance = null;
	public static B_StraightMissilePool Instance()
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


		// A pause during setup holds the filling until play resumes.
		P_PauseButton pauseSprite = spritePause.GetComponent<P_PauseButton> ();

		_bossMissilePool = new GameObject[_missilePoolSize];

		for (int i = 0 ; i < missilePoolSize ; i ++)
		{
			while(pauseSprite.isPause)
			{
				yield return null;
			}

			_bossMissilePool[i] = Instantiate(missileObj) as GameObject;
			_bossMissilePool[i].transform.parent = gameObject.transform;
			_bossMissilePool[i].name = "Normal_" + i;

			// Copies start inactive; users take one by finding activeSelf false and activating it.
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
