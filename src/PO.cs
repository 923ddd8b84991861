/*
 * Expanding blast. On enable it jumps to playobj and shrinks core's box collider. Each frame it
 * grows by 10 scale units per second on every axis and deactivates touched objects named with
 * "EnemyBullet" or "PLAYER". On disable it parks at (100,0,0) with zero scale and restores core's
 * collider to 0.06 by 0.11.
 */
using UnityEngine;

public class PO : MonoBehaviour {
    public GameObject playobj;
    public GameObject core;

	// Use this for initialization
	void Start () {
        transform.position = playobj.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        transform.localScale += new Vector3(10 * Time.deltaTime, 10 * Time.deltaTime, 10 * Time.deltaTime);

        if (transform.localScale.x >= 9f)
        {
            // Disabling this component triggers OnDisable, so reaching scale 9 (about 0.9 s from
            // zero) also performs the reset.
            GetComponent<PO>().enabled = false;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name.Contains("EnemyBullet") || other.name.Contains("PLAYER"))
        {            
            other.gameObject.SetActive(false);
        }

    }
    void OnDisable()
    {
        transform.position = new Vector3(100, 0, 0);
        transform.localScale = new Vector3(0, 0, 0);
        core.GetComponent<BoxCollider2D>().size = new Vector2(0.06f, 0.11f);
    }

    void OnEnable()
    {
        transform.position = playobj.transform.position;
        core.GetComponent<BoxCollider2D>().size = new Vector2(0.01f, 0.01f);
    }
}
