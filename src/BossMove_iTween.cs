using System.Collections;
using UnityEngine;

/// <summary>
/// Moves the boss along the path "My Path1" back and forth over ten seconds per leg.
/// </summary>
public class BossMove_iTween : MonoBehaviour {

    private LaserBeam hpState;
    private bool isMoving;

	// Use this for initialization
	void Start () 
    {
        hpState = GameObject.Find("MissileFirePos").GetComponent<LaserBeam>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Starts the move once, on the first frame the boss health bar is at least 99% full.
        if (!isMoving && hpState.bossHp.fillAmount >= 0.99f)
        {
            isMoving = true;
            Hashtable hash = new Hashtable();
            hash.Add("Path", iTweenPath.GetPath("My Path1"));

            hash.Add("MovetoPath", true);
            hash.Add("Time", 10f);
            hash.Add("EaseType", iTween.EaseType.linear);
            hash.Add("LoopType", iTween.LoopType.pingPong);
            iTween.MoveTo(gameObject, hash);
        }
	}
}
