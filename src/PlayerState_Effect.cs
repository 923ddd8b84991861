/*
 * Each frame applies one of two sets of enable flags to gameplay objects found by name in Start,
 * picked by DontPlayMode. A trigger on the "E_MISSILE" layer sets DontPlayMode, and after Start
 * this class never clears it. Two later checks react to the boss being destroyed or its HP bar
 * emptying.
 */
using UnityEngine;

public class PlayerState_Effect : MonoBehaviour {

	public TouchPanel_test gamePlaying;
	public ColliderGage gage;
	public GameObject ElectricSparksHitAobj;
	public Transform Enginee;
	public PlayerScaleRotation_Effect PlayerDown;
	public PlayerWin Playwin;
	public GameObject PlayerBarrierSpark;
	public LaserBeam_Effect attackPos;
	public LaserSpark effectPos;
	public bool DontPlayMode;
	public BoxCollider2D boxcol;
	public BossAI_Effect bossState;
	public CameraControl cameraPos;
	public GameObject laserSpark;
	// Use this for initialization
	void Start () {
		gamePlaying = GameObject.Find("_TouchPanel").GetComponent<TouchPanel_test>();
		gage = GameObject.Find ("ColliderGage").GetComponent<ColliderGage> ();
		ElectricSparksHitAobj = GameObject.Find("ElectricSparksHitA");
		Enginee =transform.FindChild("Enginee");
		PlayerBarrierSpark= GameObject.Find ("_Player/PlayerBarrierSpark");
		attackPos = GameObject.Find("MissileFirePos").GetComponent <LaserBeam_Effect>();
		effectPos = GameObject.Find ("LaserSpark").GetComponent <LaserSpark>();
		DontPlayMode = false;
		boxcol = GetComponent<BoxCollider2D> ();
		PlayerDown = gameObject.GetComponentInParent<PlayerScaleRotation_Effect> ();
		Playwin = gameObject.GetComponentInParent<PlayerWin> ();
		bossState = GameObject.Find ("_Boss").GetComponent<BossAI_Effect> ();
		cameraPos = GameObject.Find ("_Main Camera").GetComponent<CameraControl> ();
		laserSpark = GameObject.Find ("_Player/Player/PlayerBody/LaserSpark");
	}
	
	// Update is called once per frame
	void Update () {
		if(DontPlayMode == true)
		{
			gamePlaying.playingGame = false;
			attackPos.enabled = false;
			effectPos.enabled = false;
			Enginee.gameObject.SetActive(false);
			gage.enabled = false;
			ElectricSparksHitAobj.gameObject.SetActive(false);
			PlayerBarrierSpark.gameObject.SetActive(false);
			boxcol.enabled = false;
			// Enabling this starts the player's spin-and-shrink defeat sequence.
			PlayerDown.enabled = true;
		}

		else
		{
			DontPlayMode = false;
			gamePlaying.playingGame = true;
			attackPos.enabled = true;
			effectPos.enabled = true;
			gage.enabled = true;
			Enginee.gameObject.SetActive(true);
			ElectricSparksHitAobj.gameObject.SetActive(true);
			PlayerBarrierSpark.gameObject.SetActive(true);
			boxcol.enabled = true;
			PlayerDown.enabled = false;
		}

		// Runs after the block above, so in the same frame it overrides the playingGame and spark
		// settings that the else branch just applied.
		if(bossState.bossdown == true)
		{
			gamePlaying.playingGame = false;
			ElectricSparksHitAobj.gameObject.SetActive(false);
			PlayerBarrierSpark.gameObject.SetActive(false);

			Playwin.enabled = true;
		}

		// The else branch re-enables attackPos each frame; this later check switches it off again,
		// so the laser stays off once the HP bar is empty.
		if(attackPos.bossdown == true)
		{
		laserSpark.SetActive(false);
			attackPos.enabled = false;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		int layer = other.gameObject.layer;
		if (layer == LayerMask.NameToLayer("E_MISSILE")) {
			DontPlayMode = true;
			
		} else {
			// Any other layer turns play back on, but does not reset DontPlayMode.
			gamePlaying.playingGame = true;
		}
	}
}
