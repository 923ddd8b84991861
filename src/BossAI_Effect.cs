/*
 * Drives the boss through a state machine in Update, with stateTime as the single timer that every
 * state shares and resets on each transition. The boss first glides along StartWay with its
 * collider off. It then loops between moving along wayPoints and two missile attacks that switch
 * the MissileFirePos1 and MissileFirePos2 children on and off. When the LaserBeam_Effect on
 * MissileFirePos reports bossdown, it spins in LETHAL, then shrinks in DEAD until it deactivates
 * and sets its own bossdown flag.
 */
using UnityEngine;
using System.Collections;

public class BossAI_Effect : MonoBehaviour
{
	
	Transform m_Player;
	private enum BOSSSTATE
	{
		START,
		IDLE,
		MOVE,
		ATTACKL,
		ATTACKR,
		LETHAL,
		DEAD,
	}
	
	private float readyToBossTime = 4.0f;
	public float moveSpeed = 0.7f;
	public float waypointDistance = 1.0f;
	Rigidbody2D rigidbody;
	public bool bossdown;
	LaserBeam_Effect hpState;

	PolygonCollider2D col;
	private float rotation;
	
	private BOSSSTATE bossState = BOSSSTATE.START;
	private float stateTime;
	private int attackCount;
	public	Transform player;

	Transform pos1;
	Transform pos2;
	Transform Enginee;
	float movepos;
	public Waypoints wayPoints;

	public Waypoints StartWay;

	void Awake()
	{
		m_Player = GameObject.FindWithTag("Player").transform;
	}

	void Start ()
	{
		col=GetComponentInChildren<PolygonCollider2D>();
		pos1 = transform.FindChild("MissileFirePos1");
		pos2 = transform.FindChild("MissileFirePos2");
		Enginee = transform.FindChild("Enginee");
		// Its bossdown flag, set when the laser empties the boss HP bar, is what moves this
		// machine into LETHAL.
		hpState = GameObject.Find("MissileFirePos").GetComponent<LaserBeam_Effect>();

		transform.position=StartWay.StartPosition();


	}
	
	void Update ()
	{
		switch (bossState)
		{
		case BOSSSTATE.START:
			stateTime += Time.deltaTime;
			StartMove();
			// Forced off every frame of the entry so the collider takes no hits; only the switch
			// to IDLE turns it back on.
			col.enabled=false;
	
			if(StartWay.int_wayIndex==2 && stateTime >= readyToBossTime)
			{
				col.enabled=true;
				stateTime=0f;
				bossState=BOSSSTATE.IDLE;
			}
			
			break;
		case BOSSSTATE.IDLE:
				bossState = BOSSSTATE.MOVE;
			
			break;
		case BOSSSTATE.MOVE:
			stateTime += Time.deltaTime;
			PositionMove();
			
			// Cycle: MOVE lasts 3 s and ATTACKL 5 s. MOVE then lasts one frame, because
			// attackCount is 1, and sends the boss to ATTACKR for 8 s, which returns to MOVE with
			// attackCount back at 0.
			if(stateTime >= 3.0f)
			{
				stateTime =0;
				bossState=BOSSSTATE.ATTACKL;
			}
			else if(attackCount == 1)
			{
				attackCount=0;
				stateTime =0;
				bossState=BOSSSTATE.ATTACKR;
			}
			else
				if(hpState.bossdown)
				{
					stateTime =0;
					bossState=BOSSSTATE.LETHAL;
				}

			break;
		case BOSSSTATE.ATTACKL:

			stateTime += Time.deltaTime;
			pos1.gameObject.SetActive(true);
			PositionMove();
			
			if(stateTime >= 5)
			{
				pos1.gameObject.SetActive(false);
				stateTime=0f;
				attackCount++;
				bossState=BOSSSTATE.MOVE;
			}
			else
				if(hpState.bossdown)
				{
					stateTime =0;
					bossState=BOSSSTATE.LETHAL;
				}
			break;
		case BOSSSTATE.ATTACKR:
			stateTime += Time.deltaTime;
			PositionMove();
			// For the first 5 s the boss only moves and can still enter LETHAL; from 5 to 8 s the
			// second fire point is on and bossdown is not checked.
			if(stateTime>=5f)
			{
				pos2.gameObject.SetActive(true);
				pos1.gameObject.SetActive(false);
				if(stateTime>=8f)
				{
					pos2.gameObject.SetActive(false);
					bossState=BOSSSTATE.MOVE;
					
					
					stateTime =0;
				}
			} 
			else
				if(hpState.bossdown)
			{
				stateTime =0;
				bossState=BOSSSTATE.LETHAL;
			}

			break;
		case BOSSSTATE.LETHAL:

			stateTime += Time.deltaTime;
			PositionMove();

			// Each frame's turn grows with stateTime, so the spin keeps speeding up.
			rotation +=( stateTime*Time.timeScale);		
			transform.eulerAngles = new Vector3(0, rotation, 0);

			if (stateTime >= 18f)
			{
				// Slowing time also slows stateTime, so the stretch from 18 to 20 s takes about
				// 6.7 real seconds.
				Time.timeScale=0.3f;
				if(stateTime>=20f)
				{
					Time.timeScale=1f;
					stateTime=0f;
					bossState = BOSSSTATE.DEAD;
				}
			}
			break;
		case BOSSSTATE.DEAD:
			Enginee.gameObject.SetActive(false);
			pos1.gameObject.SetActive(false);
			pos2.gameObject.SetActive(false);
			stateTime += Time.deltaTime;
			rotation +=( stateTime*Time.timeScale);		
			transform.eulerAngles = new Vector3(0, rotation, 0);
			// Shrinks by 0.09 per scaled second, so a scale of 1 reaches 0 in about 11 seconds.
			transform.localScale -= new Vector3(0.09f*Time.deltaTime,0.09f*Time.deltaTime,0.09f*Time.deltaTime);
			GetComponent<BossExplosion>().enabled = true;
			if (transform.localScale.x <= 0){

				GetComponent<BossExplosion>().LastExplosion ();
				GetComponent<BossExplosion>().enabled = false;
				gameObject.SetActive(false);
				transform.localScale = new Vector3(0 ,0 ,0);
				bossdown = true;
			}
			break;
		}
	}
	
	void PositionMove()
	{
		Vector3 startposition = transform.position;
		Vector3 waypoint = wayPoints.GetDirection (transform);
		Vector3 del = waypoint - startposition;
		// Each frame covers deltaTime (already scaled by timeScale) of the remaining offset, about
		// 1/60 of it at 60 fps and timeScale 1. The approach slows as the waypoint nears.
		transform.position += del * Time.deltaTime;
		
		// Tilts toward the offset: an offset of (0.5, 0.2) gives a yaw of -5 degrees and a pitch
		// of 1.2 degrees.
		float yaw = del.x * -10.0f;
		float pitch = del.y * 6.0f;
		transform.eulerAngles = new Vector3 (pitch, yaw, 0.0f);
	}
	
	IEnumerator TimeRate()
	{
		yield return new WaitForSeconds(6.0f);
	}

	void StartMove()
	{
		Vector3 startposition = transform.position;
		Vector3 waypoint = StartWay.GetDirection (transform);
		Vector3 del = waypoint - startposition;
		transform.position += del * Time.deltaTime;
	}
}
