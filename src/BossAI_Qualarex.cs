/*
 * Drives a boss through a per-frame state machine. It first glides in along StartWay, then loops
 * between drifting along wayPoints and two timed attacks, and spins out and shrinks once the
 * LaserBeam on "MissileFirePos" reports bossdown. Every state adds to one shared stateTime and
 * zeroes it before switching, and each timed check depends on that reset. The attack states switch
 * the MissileFirePos1/2 children on and off and set isNewState on the showcase controller when
 * they return to MOVE. Start finds the collider, children and start position, and Update relies on
 * all of them.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Values of bossState; Update's switch has no case for END, so a boss left in END does nothing.
/// </summary>
public enum BOSSSTATE
{
	START,
	IDLE,
	MOVE,
	ATTACKL,
	ATTACKR,
	LETHAL,
	DEAD,
	END,
}
public class BossAI_Qualarex : MonoBehaviour
{

	private Rigidbody2D rigidbody;
	
	/// <summary>
	/// Its bossdown flag moves the boss from MOVE, ATTACKL or ATTACKR into LETHAL.
	/// </summary>
	private LaserBeam hpState;
	private PolygonCollider2D col;

	public BOSSSTATE bossState;
	public Transform player;
	private Transform pos1;
	private Transform pos2;
	private Transform Enginee;
	[SerializeField]private UbhShowcaseCtrl_Qualarex ubhShowcaseCtrl_Qualarex;

	private float readyToBossTime = 4f;	
	public float moveSpeed = 0.7f;
	public float waypointDistance = 1f;
	private float stateTime = 0f;
	/// <summary>
	/// Set to 1 when ATTACKL ends, so the very next MOVE frame (stateTime is then near 0) goes to
	/// ATTACKR and clears it; the cycle is MOVE 3 s, ATTACKL 5 s, one MOVE frame, ATTACKR 8 s.
	/// </summary>
	private int attackCount = 0;
	/// <summary>
	/// Never reset, so the spin carries on from LETHAL into DEAD.
	/// </summary>
	private float rotation = 0;
	private float movepos = 0;
	public Waypoints wayPoints;
	public Waypoints StartWay;
	
	private Transform m_Player;
	
	// Bossが倒されたbool変数
	public bool bossdown = false;
	
	void Awake()
	{
		m_Player = GameObject.FindWithTag("Player").transform;
	}
	
	void Start ()
	{
		col = GetComponentInChildren<PolygonCollider2D>();
		pos1 = transform.FindChild("MissileFirePos1");
		pos2 = transform.FindChild("MissileFirePos2");
		Enginee = transform.FindChild("Enginee");
		hpState = GameObject.Find("MissileFirePos").GetComponent<LaserBeam>();
		// Puts the boss at the entry path's start before the first Update moves it.
		transform.position = StartWay.StartPosition ();
		ubhShowcaseCtrl_Qualarex = transform.FindChild("ShowcaseEnemy").GetComponent<UbhShowcaseCtrl_Qualarex>();

	}

	void Update ()
	{
		switch(bossState)
		{
		case BOSSSTATE.START:
			stateTime += Time.deltaTime;
			
			StartMove();
						
			// Disabled on every START frame so the boss cannot be hit during its entry; both the
			// third waypoint index and the 4 s delay are needed to leave.
			col.enabled = false;
			if(StartWay.int_wayIndex==2 && stateTime>=readyToBossTime)
			{
				col.enabled = true;
				stateTime = 0f;
				bossState = BOSSSTATE.IDLE;
			}
			break;
		case BOSSSTATE.IDLE:
			bossState = BOSSSTATE.MOVE;
			break;
		case BOSSSTATE.MOVE:
			stateTime += Time.deltaTime;
			// The 3 s timer is tested first, so a bossdown seen on that same frame waits until the
			// attack state checks it.
			if(stateTime >= 3)
			{
				stateTime = 0f;
				bossState = BOSSSTATE.ATTACKL;
			}
			else if(attackCount == 1)
			{
				attackCount = 0;
				stateTime = 0f;
				bossState = BOSSSTATE.ATTACKR;
			}
			else if(hpState.bossdown == true)
			{
				stateTime = 0f;
				bossState = BOSSSTATE.LETHAL;
			}
			
			PositionMove();
			break;
			
		case BOSSSTATE.ATTACKL:
			stateTime += Time.deltaTime;
			// PositionMove returns at once in this state, so the boss holds still while pos1 is
			// active.
			pos1.gameObject.SetActive(true);
			PositionMove();
			if(stateTime >= 5)
			{	
				pos1.gameObject.SetActive(false);
				stateTime = 0f;
				attackCount += 1;
				ubhShowcaseCtrl_Qualarex.isNewState = true;
				bossState = BOSSSTATE.MOVE;
			}
			else if(hpState.bossdown == true)
			{
				stateTime = 0f;
				bossState = BOSSSTATE.LETHAL;
			}
			break;
		case BOSSSTATE.ATTACKR:
			stateTime += Time.deltaTime;
			PositionMove();
			// For the first 5 s nothing fires and only bossdown is checked; from 5 s to 8 s pos2
			// is active, and bossdown is no longer checked in that window.
			if(stateTime >= 5)
			{
				pos2.gameObject.SetActive(true);
				pos1.gameObject.SetActive(false);
				if(stateTime >= 8)
				{
					pos2.gameObject.SetActive(false);
				ubhShowcaseCtrl_Qualarex.isNewState = true;

					bossState = BOSSSTATE.MOVE;
					stateTime = 0f;
				}
			}
			else if(hpState.bossdown == true)
			{
				stateTime = 0f;
				bossState = BOSSSTATE.LETHAL;
			}
			
			break;
		case BOSSSTATE.LETHAL:
			stateTime += Time.deltaTime;
			PositionMove();
			// Each frame adds the elapsed state time, so the spin speeds up: after 2 s at
			// timeScale 1 and 60 fps it turns about 2 degrees per frame.
			rotation += stateTime * Time.timeScale;
			transform.eulerAngles = new Vector3(0f,rotation,0f);
			// From 18 s on, time runs at 0.3, and stateTime grows by scaled deltaTime, so the last
			// 2 s take about 6.7 real seconds before normal speed returns.
			if(stateTime>=18f)
			{
				// 爆発シーケンス
				Time.timeScale = 0.3f;
				if(stateTime >= 20f)
				{
					Time.timeScale = 1;
					stateTime = 0f;

					bossState = BOSSSTATE.DEAD;
				}
			}
			break;
		case BOSSSTATE.DEAD:
			// 爆発シーケンス
			
			Enginee.gameObject.SetActive(false);
			pos1.gameObject.SetActive(false);
			pos2.gameObject.SetActive(false);
			
			stateTime += Time.deltaTime;
			rotation += stateTime*Time.timeScale;
			transform.eulerAngles = new Vector3(0f,rotation,0f);
			// Shrinks each axis by 0.09 per scaled second; from a scale of 1 this takes about 11
			// s, then the object is deactivated, which stops Update, and the scale is pinned at
			// zero so it never goes negative.
			transform.localScale -= new Vector3(0.09f*Time.deltaTime,0.09f*Time.deltaTime,0.09f*Time.deltaTime);
			if (transform.localScale.x<=0)
			{
				gameObject.SetActive(false);
				transform.localScale = new Vector3(0f,0f,0f);
				// Bossが倒されたフラグを立てる。
				bossdown = true;
			}
			break;
		}

	}

	// ボスの移動PositionMove
	private void PositionMove()
	{
		// In ATTACKL and ATTACKR this returns without moving, so the calls from those states leave
		// the boss where it stopped.
		if(bossState == BOSSSTATE.ATTACKL || bossState==BOSSSTATE.ATTACKR)
			return;
		
		Vector3 position = transform.position;

		//positionの移動		
		Vector3 waypoint = wayPoints.GetDirection(transform);
		
		Vector3 movedir = waypoint - position;
		// Each frame the boss moves by the full gap to the waypoint times deltaTime, so it slows
		// down as it gets closer. deltaTime already includes the slow-motion factor.
		transform.position +=  movedir * Time.deltaTime;
		
	}

	//タイムレート
	IEnumerator TimeRate()
	{
		yield return new WaitForSeconds(6f);
	}
	
	/// <summary>
	/// Eases toward the StartWay target in the same way as PositionMove, with no state check; only
	/// START calls it.
	/// </summary>
	private void StartMove()
	{
		Vector3 position = transform.position;

		//positionの移動
		
		Vector3 waypoint = StartWay.GetDirection(transform);
		Vector3 movedir = waypoint - position;
		transform.position +=  movedir * Time.deltaTime;

	}

}
