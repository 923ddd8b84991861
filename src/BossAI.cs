/*
 * Runs a boss enemy as a state machine driven from Update, moving it along waypoint paths and
 * firing shot patterns from up to seven child fire slots named "MissileFirePos1" to
 * "MissileFirePos7". It first slides along StartWay with its collider off. It then loops through
 * three states: IDLE loads one of twelve attack set-ups from BossData, SHOT spawns and times the
 * patterns, and TERM holds the boss at LockPos for a pause. The attack set-up is picked by the
 * current quarter of the HP sprite's fill and by the phase 1 to 3. Once the fill reaches zero it
 * spins, shrinks and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class BossAI : MonoBehaviour
{
	/// <summary>
	/// States in the order Update moves through them: START once, then IDLE, SHOT, TERM and back to
	/// IDLE; DEAD is entered from any state when the HP fill is zero.
	/// </summary>
	enum BOSSSTATE
	{
		START = 0,
		IDLE,
		SHOT,
		TERM,
		DEAD,
	}

	/// <summary>
	/// Scales the per-frame approach in PositionMove; IDLE overwrites it from BossData and entering
	/// TERM resets it to 1.
	/// </summary>
	public float moveSpeed=1.0f;

	Rigidbody2D rigidbody;

	LaserBeam hpState;

	PolygonCollider2D col;

	float rotation = 0.0f;
	public Transform player;
	Transform pos1 = null;
	Transform pos2 = null;
	Transform Enginee = null;
	float movepos;

	public Waypoints Opath;
	public Waypoints Vpath;
	public Waypoints Ipath;
	public Waypoints LockPos;
	public Waypoints wayPoints;
	public Waypoints StartWay;

	[SerializeField]
	UISprite _bossHp = null;

	/// <summary>
	/// Starts in START, so the entry movement always runs before any attack.
	/// </summary>
	BOSSSTATE bossState = BOSSSTATE.START;

	float stateTime = 0.0f;
	/// <summary>
	/// Minimum seconds spent in START, checked together with StartWay reaching waypoint index 2.
	/// </summary>
	float readyToBossTime = 4.0f;

	[SerializeField]
	int phase = 1;
	int attackCount = 0;
	float phaseCount = 0;
	
	/// <summary>
	/// Per slot, the highest pattern index to spawn: 0 spawns one pattern, 1 spawns two, 2 spawns
	/// three; InstantiatePattern also uses it to find the slot's last list entry.
	/// </summary>
	int[] posSize = new int[7];
	/// <summary>
	/// Marks which fire slots take part; index i maps to child "MissileFirePos"+(i+1). IDLE
	/// replaces this and the other pos arrays with BossData's own array references, while the timer
	/// arrays stay at length 7, so the BossData toggle arrays must have at most seven entries.
	/// </summary>
	bool[] posToggle = new bool[7];
	/// <summary>
	/// One flag per HP quarter, set for the quarter IDLE loaded and cleared at the end of SHOT; the
	/// phase choice reads it to tell whether the fill has crossed into a new quarter.
	/// </summary>
	bool[] bossStep = new bool[4];
	/// <summary>
	/// True once a slot's first start delay has passed; posShotCheck below is true only while the
	/// slot's shot routine is running.
	/// </summary>
	bool[] posStartCheck = new bool[7];
	bool[] posShotCheck = new bool[7];

	/// <summary>
	/// Time spent in TERM so far; TERM returns to IDLE once it reaches bossShotTermMax seconds.
	/// </summary>
	float bossShotTerm = 0f;
	float bossShotTermMax = 2f;
	
	/// <summary>
	/// Per-slot timers: how long the current burst has run, the initial wait before the first
	/// burst, and the gap between bursts, each paired with a maximum from BossData.
	/// </summary>
	float[] posShotTime = new float[7];
	float[] posShotTimeMax = new float[7];
	float[] posStartDelayTime = new float[7];
	float[] posStartDelayMax = new float[7];
	float[] posAfterDelayTime = new float[7];
	float[] posAfterDelayMax = new float[7];

	/// <summary>
	/// Up to three shot prefabs per slot, cloned under the slot when a SHOT cycle begins and
	/// destroyed when it ends.
	/// </summary>
	UbhBaseShot[] posShotPattern1 = new UbhBaseShot[7];
	UbhBaseShot[] posShotPattern2 = new UbhBaseShot[7];
	UbhBaseShot[] posShotPattern3 = new UbhBaseShot[7];

	/// <summary>
	/// Filled by InstantiatePattern and then stored into a slot controller's _ShotList.
	/// </summary>
	UbhShotCtrl.ShotInfo shotInfo = new UbhShotCtrl.ShotInfo();

	Transform m_Player;
	/// <summary>
	/// Needs an object tagged "Player" in the scene, because reading .transform from a null result
	/// throws.
	/// </summary>
	private void Awake()
	{
		m_Player = GameObject.FindWithTag("Player").transform;
	}

	/// <summary>
	/// Caches scene objects by exact name, so renaming "Sprite(BossHp)", "MissileFirePos" or the
	/// boss's children breaks these lookups; the boss then snaps to the start of StartWay.
	/// </summary>
	void Start()
	{
		_bossHp = GameObject.Find("Sprite(BossHp)").GetComponent<UISprite>();
		col = GetComponentInChildren<PolygonCollider2D>();
		pos1 = transform.FindChild("MissileFirePos1");
		pos2 = transform.FindChild("MissileFirePos2");
		Enginee = transform.FindChild("Enginee");
		hpState = GameObject.Find("MissileFirePos").GetComponent<LaserBeam>();
		transform.position = StartWay.StartPosition();
	}
	public AudioClip BossStartSound;
	public AudioClip BossDyingSound;

	/// <summary>
	/// Makes sure patterns are spawned only once per SHOT cycle; it is cleared again during the
	/// teardown at the end of the cycle.
	/// </summary>
	private bool setShotInfo =false;
	/// <summary>
	/// Total time in the current SHOT cycle, compared against shotTimeMax loaded from BossData.
	/// </summary>
	private float shotTime = 0f;
	private float shotTimeMax;
	// Update is called once per frame
	void Update()
	{
		// Checked before the switch on every frame, so a zero fill sends the boss to DEAD from any
		// state, even START.
		if(_bossHp.fillAmount == 0)
		{
			bossState = BOSSSTATE.DEAD;
		}

		switch( bossState )
		{
		// The collider is disabled every frame until the exit condition holds. stateTime is reset
		// on exit so that the death spin, which reuses it, starts from zero.
		case BOSSSTATE.START:
			stateTime += Time.deltaTime;
			StartMove();

			col.enabled = false;
			if(StartWay.int_wayIndex == 2 && stateTime>= readyToBossTime)
			{
				col.enabled = true;
				stateTime = 0f;
				bossState = BOSSSTATE.IDLE;
			}
			break;

		case BOSSSTATE.IDLE:

			// Quarters are tested top-down with inclusive bounds, so a fill of exactly 0.75 takes
			// this branch, 0.5 the next and 0.25 the third; anything below 0.25 falls to the last.
			// If phase is outside 1 to 3, nothing is loaded and the boss stays in IDLE, and the
			// band flag is still set.
			if(_bossHp.fillAmount <= 1.0f && _bossHp.fillAmount >= 0.75f)
			{
				bossStep[0] = true;
				// Every field comes from the same BossData component; setting the state to SHOT
				// lets the loaded set run from the next frame.
				switch(phase)
				{
				case 1:
					wayPoints = gameObject.GetComponent<BossData>().hp100_75_P1_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp100_75_P1_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp100_75_P1_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp100_75_P1_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 2:
					wayPoints = gameObject.GetComponent<BossData>().hp100_75_P2_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp100_75_P2_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp100_75_P2_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp100_75_P2_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 3:		
					wayPoints = gameObject.GetComponent<BossData>().hp100_75_P3_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp100_75_P3_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp100_75_P3_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp100_75_P3_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				}	
			}
			else if(_bossHp.fillAmount <= 0.75f && _bossHp.fillAmount >= 0.5f)
			{
				bossStep[1] = true;
				switch(phase)
				{
				case 1:
					wayPoints = gameObject.GetComponent<BossData>().hp75_50_P1_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp75_50_P1_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp75_50_P1_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp75_50_P1_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 2:
					wayPoints = gameObject.GetComponent<BossData>().hp75_50_P2_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp75_50_P2_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp75_50_P2_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp75_50_P2_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 3:
					wayPoints = gameObject.GetComponent<BossData>().hp75_50_P3_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp75_50_P3_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp75_50_P3_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp75_50_P3_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				}
			}
			else if(_bossHp.fillAmount <= 0.5f && _bossHp.fillAmount >= 0.25f)
			{
				bossStep[2] = true;
				switch(phase)
				{
				case 1:
					wayPoints = gameObject.GetComponent<BossData>().hp50_25_P1_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp50_25_P1_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp50_25_P1_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp50_25_P1_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 2:
					wayPoints = gameObject.GetComponent<BossData>().hp50_25_P2_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp50_25_P2_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp50_25_P2_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp50_25_P2_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 3:
					wayPoints = gameObject.GetComponent<BossData>().hp50_25_P3_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp50_25_P3_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp50_25_P3_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp50_25_P3_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				}
			}
			else
			{
				bossStep[3] = true;
				switch(phase)
				{
				case 1:
					wayPoints = gameObject.GetComponent<BossData>().hp25_0_P1_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp25_0_P1_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp25_0_P1_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp25_0_P1_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 2:
					wayPoints = gameObject.GetComponent<BossData>().hp25_0_P2_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp25_0_P2_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp25_0_P2_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp25_0_P2_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				case 3:
					wayPoints = gameObject.GetComponent<BossData>().hp25_0_P3_Waypoint;
					moveSpeed = gameObject.GetComponent<BossData>().hp25_0_P3_moveSpeed;
					posToggle = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_Toggle;
					shotTimeMax = gameObject.GetComponent<BossData>().hp25_0_P3_shotTime;
					posSize = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_Size;
					posShotPattern1 = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_Pattern1;
					posShotPattern2 = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_Pattern2;
					posShotPattern3 = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_Pattern3;
					posShotTimeMax = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_ShotTime;
					posStartDelayMax = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_StartDelay;
					posAfterDelayMax = gameObject.GetComponent<BossData>().hp25_0_P3_Pos_AfterDelay;
					bossState = BOSSSTATE.SHOT;
					break;
				}
			}

			break;

		case BOSSSTATE.SHOT:

			// The boss keeps easing toward the loaded waypoint path while it fires.
			PositionMove();

			// If no slot is toggled on, the flag stays false and this loop runs again next frame
			// without effect.
			if(!setShotInfo)
			{
				for(int i =0 ; i<posToggle.Length ; i++ )
				{
					if(posToggle[i])
					{							
						// A posSize outside 0 to 2 spawns nothing for that slot.
						switch(posSize[i])
						{
						case 0:
							InstantiatePattern(posShotPattern1[i],i,0);
							break;
						case 1:
							InstantiatePattern(posShotPattern1[i],i,0);
							InstantiatePattern(posShotPattern2[i],i,1);
							break;
						case 2:
							InstantiatePattern(posShotPattern1[i],i,0);
							InstantiatePattern(posShotPattern2[i],i,1);
							InstantiatePattern(posShotPattern3[i],i,2);
							break;
						}
						setShotInfo = true;
					}
				}						
			}					
			// Each toggled slot cycles through start delay, burst and after delay. Example with
			// start delay 1, burst time 3 and after delay 2: the slot waits 1 s, fires for 3 s, is
			// stopped and hidden, waits 2 s, and fires again, until the whole cycle ends.
			for(int i =0 ; i<posToggle.Length ; i++ )
			{
				if(posToggle[i])
				{					
					// The else-if means the start-delay counter freezes once the slot has first
					// started.
					if(posStartDelayTime[i] >= posStartDelayMax[i]&& !posStartCheck[i])
					{
						transform.FindChild("MissileFirePos"+(i+1)).gameObject.SetActive(true);
						transform.FindChild("MissileFirePos"+(i+1)).GetComponent<UbhShotCtrl>().StartShotRoutine();
						posStartCheck[i] = true;	
						posShotCheck[i] = true;
					}
					else if(!posStartCheck[i])
					{
						posStartDelayTime[i] += Time.deltaTime;
					}
					// The stop test comes before the restart test, so with an after-delay maximum
					// of 0 a slot restarts on the same frame it stopped.
					if(posShotTime[i] >= posShotTimeMax[i])
					{
						transform.FindChild("MissileFirePos"+(i+1)).GetComponent<UbhShotCtrl>().StopShotRoutine();						
						transform.FindChild("MissileFirePos"+(i+1)).gameObject.SetActive(false);						
						posShotCheck[i] = false;
						posShotTime[i] = 0;
					}
					if(posStartCheck[i] && !posShotCheck[i] && posAfterDelayTime[i] >= posAfterDelayMax[i])
					{
						transform.FindChild("MissileFirePos"+(i+1)).gameObject.SetActive(true);
						transform.FindChild("MissileFirePos"+(i+1)).GetComponent<UbhShotCtrl>().StartShotRoutine();
						posShotCheck[i] = true;		
						posAfterDelayTime[i] = 0;
					}
					// Only one of the two counters grows in any frame: the burst time while
					// firing, and the after delay while waiting between bursts.
					if(posShotCheck[i])
					{
						posShotTime[i] += Time.deltaTime;
					}
					else if(posStartCheck[i] && !posShotCheck[i])
					{
						posAfterDelayTime[i] += Time.deltaTime;
					}

				}
			}
			
			// When the cycle ends, every routine is stopped before any slot is hidden or its
			// clones destroyed.
			shotTime += Time.deltaTime;
			if(shotTime >= shotTimeMax)
			{				
				for(int i =0 ; i<posToggle.Length ; i++ )
				{
					if(posToggle[i])
						transform.FindChild("MissileFirePos"+(i+1)).GetComponent<UbhShotCtrl>().StopShotRoutine();
				}
				for(int i =0 ; i<posToggle.Length ; i++ )
				{
					if(posToggle[i])
					{
						transform.FindChild("MissileFirePos"+(i+1)).gameObject.SetActive(false);
						// Destroyed at once, so a second slot with the same prefab finds its own clone.
						switch(posSize[i])
						{
						case 0:
							// Find matches the clone by the prefab name set in InstantiatePattern;
							// without that rename the clone would carry Unity's "(Clone)" suffix
							// and not be found.
							DestroyImmediate(transform.FindChild("MissileFirePos"+(i+1)).transform.Find(posShotPattern1[i].name).gameObject);
							break;
						case 1:
							DestroyImmediate(transform.FindChild("MissileFirePos"+(i+1)).transform.Find(posShotPattern1[i].name).gameObject);
							DestroyImmediate(transform.FindChild("MissileFirePos"+(i+1)).transform.Find(posShotPattern2[i].name).gameObject);
							break;
						case 2:
							DestroyImmediate(transform.FindChild("MissileFirePos"+(i+1)).transform.Find(posShotPattern1[i].name).gameObject);
							DestroyImmediate(transform.FindChild("MissileFirePos"+(i+1)).transform.Find(posShotPattern2[i].name).gameObject);
							DestroyImmediate(transform.FindChild("MissileFirePos"+(i+1)).transform.Find(posShotPattern3[i].name).gameObject);
							break;
						}
					}
					// These resets run for every index, toggled or not, so the next cycle starts
					// with all timers at zero.
					posShotTime[i] = 0;
					posStartDelayTime[i] = 0;
					posAfterDelayTime[i] = 0;

					posShotCheck[i] = false;
					posStartCheck[i] = false;
				}
				shotTime = 0;
				
				setShotInfo = false;		
				

				// Reads the fill after the cycle. If the fill now lies in a quarter this cycle did
				// not load, the phase restarts at 1; otherwise it advances. Example: phase 2
				// loaded at fill 0.8, and the fill is now 0.7, so the phase becomes 1; if it is
				// still 0.8, the phase becomes 3. The strict upper bounds agree with IDLE's choice
				// at exactly 0.75 or 0.5.
				if( (!bossStep[0] && _bossHp.fillAmount <= 1 && _bossHp.fillAmount >= 0.75f) ||
				    (!bossStep[1] && _bossHp.fillAmount < 0.75f && _bossHp.fillAmount >= 0.5f) ||
				    (!bossStep[2] && _bossHp.fillAmount < 0.5f && _bossHp.fillAmount >= 0.25f) ||
				    (!bossStep[3] && _bossHp.fillAmount < 0.25f && _bossHp.fillAmount >= 0f))
				{
					phase = 1;
				}
				else
				{
					phase = (phase % 3)+1;
				}
				for( int i=0; i<bossStep.Length; i++ )
					bossStep[i] = false;

				// During TERM the boss eases toward LockPos at speed 1 rather than along the
				// attack path.
				wayPoints=LockPos;
				moveSpeed=1;
				bossState = BOSSSTATE.TERM;		
				
			}
			break;

		// The counter is checked before it is increased, so the switch back to IDLE happens on the
		// frame after the total first reaches the limit.
		case BOSSSTATE.TERM:
		
			PositionMove();
			
			if( bossShotTerm >= bossShotTermMax )
			{
				bossShotTerm = 0;
				bossState = BOSSSTATE.IDLE;
			}
			
			bossShotTerm += Time.deltaTime;
			break;
			
		// Runs every frame until the shrink finishes. It stops scoring, hides the engine and stops
		// and hides the toggled slots again on each frame.
		case BOSSSTATE.DEAD:
			{
				
				UbhSingletonMonoBehavior<ScoreManager>.Instance.isPlay = false;
				Enginee.gameObject.SetActive(false);
				
				for(int i =0 ; i<posToggle.Length ; i++ )
				{
					if(posToggle[i])
						transform.FindChild("MissileFirePos"+(i+1)).GetComponent<UbhShotCtrl>().StopShotRoutine();
				}	
				for(int i =0 ; i<posToggle.Length ; i++ )
				{
					if(posToggle[i])
					{
						transform.FindChild("MissileFirePos"+(i+1)).gameObject.SetActive(false);						
					}
				}
				
				stateTime += Time.deltaTime;
				// The angle added each frame equals the time spent dying, so the Y spin speeds up:
				// at 2 s into the death each frame adds about 2 degrees.
				rotation += stateTime * Time.timeScale;
				transform.eulerAngles = new Vector3(0f,rotation, 0f);		
				// Shrinks by 0.09 per second on each axis, so a boss at scale 1 takes about 11
				// seconds to reach zero.
				transform.localScale -= new Vector3(0.09f * Time.deltaTime, 0.09f * Time.deltaTime, 0.09f * Time.deltaTime);
				
				GetComponent<BossExplosion>().enabled= true;
				// Deactivating the object stops further Update calls; bossdown stays true for
				// other scripts to read.
				if(transform.localScale.x<= 0f)				
				{
					GetComponent<BossExplosion>().LastExplosion();
					GetComponent<BossExplosion>().enabled = false;
					gameObject.SetActive(false);
					transform.localScale = new Vector3(0,0,0);
					bossdown =true;
				}
			}
			break;
		}

	}
	/// <summary>
	/// Moves a fraction of the remaining gap each frame, treating GetDirection's result as a world
	/// position. With moveSpeed 1 and a 0.02 s frame, the boss covers 2% of the gap, so the
	/// approach slows as it nears the point.
	/// </summary>
	void PositionMove()
	{
		Vector3 start = transform.position;
		Vector3 dest = wayPoints.GetDirection(transform);
		Vector3 direction = dest - start;
		// deltaTime already includes Time.timeScale, so a slowdown slows the move by that factor.
		transform.position += direction * Time.deltaTime*moveSpeed;

	}
	IEnumerator TimeRate()
	{
		yield return new WaitForSeconds(1);
	}
	/// <summary>
	/// Same easing as PositionMove but along StartWay at a fixed rate of 1, with no moveSpeed
	/// factor.
	/// </summary>
	void StartMove()
	{
		Vector3 start = transform.position;
		Vector3 dest = StartWay.GetDirection(transform);
		Vector3 direction = dest - start;
		transform.position += direction * Time.deltaTime;
	}
	
	/// <summary>
	/// Set only when the death shrink completes.
	/// </summary>
	public bool bossdown = false;

	/// <summary>
	/// Clones one shot prefab into slot Index and registers it at entry ShotListIndex of that
	/// slot's UbhShotCtrl list, which must therefore have at least posSize+1 entries. The clone is
	/// placed at the slot and parented to it, so it moves with the boss and can be found by name
	/// during teardown.
	/// </summary>
	void InstantiatePattern(UbhBaseShot posShotPattern,int Index,int ShotListIndex)
	{
		UbhBaseShot shot = Instantiate(posShotPattern) as UbhBaseShot;
		shot.name = posShotPattern.name;
		shot.transform.position = transform.FindChild("MissileFirePos"+(Index+1)).transform.position;
		shot._UseAutoRelease = true;
		shot.transform.parent = transform.FindChild("MissileFirePos"+(Index+1)).transform;
		shotInfo._ShotObj = shot;
		// Only the slot's last pattern gets a 5-second after delay; with posSize 2, entries 0 and
		// 1 get 0 and entry 2 gets 5.
		if(ShotListIndex == posSize[Index])
		{
			shotInfo._AfterDelay = 5.0f;
		}
		else
		{
			shotInfo._AfterDelay = 0.0f;
		}
		transform.FindChild("MissileFirePos"+(Index+1)).GetComponent<UbhShotCtrl>()._ShotList[ShotListIndex] = shotInfo;		
	}	
}
