/*
 * Drives the player's play state each frame from DontPlayMode, which is set when a trigger on the
 * E_MISSILE layer is entered. When it is set, touch play, weapon, engine, gauge, sparks and
 * collider are switched off, and the death sequence in PlayerScaleRotation plus camera control are
 * enabled; otherwise they are all switched back on. A boss defeat then overrides play and enables
 * PlayerWin, and ReStart revives the player by clearing DontPlayMode.
 */
using UnityEngine;

public class PlayerState : MonoBehaviour
{
	public	AudioClip 			dyingSound;   

	public	LaserSpark			effectPos;
	public	LaserBeam 			attackPos;	
	public	Transform 			Enginee;
	public	TouchPanel_test 	gamePlaying;
	public	ColliderGage		gage;
	public	GameObject	 		ElectricSparksHitAobj;
	public	GameObject			PlayerBarrierSpark;
	public	bool				DontPlayMode;
	
	public	PlayerScaleRotation	PlayerDown;
	public	PlayerWin			Playwin;
	

	public	BoxCollider2D 		boxcol;	
	public	BossAI 				bossState;

	public	CameraControl   	cameraPos;

	public	GameObject   		laserSpark;

	void Start()
	{
		// Every lookup uses a scene object name or path, so those names must exist or later frames
		// fail.
		gamePlaying 			= GameObject.Find("_TouchPanel").GetComponent<TouchPanel_test>();
		gage					= GameObject.Find("ColliderGage").GetComponent<ColliderGage>();
		ElectricSparksHitAobj	= GameObject.Find("ElectricSparksHitA");
		
		Enginee 				= transform.FindChild ("Enginee");
		PlayerBarrierSpark 		= GameObject.Find("_Player/PlayerBarrierSpark");
		attackPos				= GameObject.Find("MissileFirePos").GetComponent<LaserBeam>();
		effectPos				= GameObject.Find("LaserSpark").GetComponent<LaserSpark>();
		DontPlayMode			= false;
		boxcol					= GetComponent<BoxCollider2D>();
		// GetComponentInParent also checks this object before its parents.
		PlayerDown				= gameObject.GetComponentInParent<PlayerScaleRotation>();
		Playwin					= gameObject.GetComponentInParent<PlayerWin>();
		bossState				=GameObject.Find("_Boss").GetComponent<BossAI>();
		cameraPos               = GameObject.Find("_Main Camera").GetComponent<CameraControl>();
		laserSpark				=GameObject.Find("_Player/Player/PlayerBody/LaserSpark");
	}

	void Update()
	{
		if(DontPlayMode == true)
		{	
			gamePlaying.playingGame					= false;
			attackPos.gameObject.SetActive(false);
			effectPos.enabled						= false;
			Enginee.gameObject.SetActive(false);
			gage.enabled							= false;
			ElectricSparksHitAobj.gameObject.SetActive(false);
			PlayerBarrierSpark.gameObject.SetActive(false);
			boxcol.enabled							= false;
			
			PlayerDown.enabled 						= true;
			cameraPos.enabled						= true;
			
		}
		else
		{
			DontPlayMode							= false;
			gamePlaying.playingGame					= true;
			attackPos.gameObject.SetActive(true);
			effectPos.enabled						= true;
			gage.enabled							= true;
			Enginee.gameObject.SetActive(true);
			ElectricSparksHitAobj.gameObject.SetActive(true);
			PlayerBarrierSpark.gameObject.SetActive(true);
			boxcol.enabled							= true;
			
			PlayerDown.enabled 						= false;
		}
		
		// Checked after the mode branch so that a defeated boss overrides the playingGame = true
		// set above.
		if(bossState.bossdown == true)
		{
			gamePlaying.playingGame					=false;
			ElectricSparksHitAobj.gameObject.SetActive(false);
			PlayerBarrierSpark.gameObject.SetActive(false);
	
			// Enabling PlayerWin the first time runs its Start, which plays Win and enables the
			// result screen.
			Playwin.enabled							= true;

		}

		// This uses the laser component's own bossdown flag, separate from BossAI's.
		if(attackPos.bossdown == true)
		{
		   	laserSpark.SetActive(false);
			attackPos.enabled 	= false;
		}

	}
	void OnTriggerEnter2D(Collider2D other)
	{
		int objLayer = other.gameObject.layer;
		
		if(objLayer == LayerMask.NameToLayer("E_MISSILE"))
		{
			DontPlayMode	= true;
		}
		else
		{
			// Any other trigger contact keeps touch play on.
			gamePlaying.playingGame		= true;
		}
	}

}
