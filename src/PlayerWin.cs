/*
 * Flies the player upward faster and faster after a win until it reaches a DestroyZone; its Start
 * plays Win and enables ResultEvent.
 */
using UnityEngine;

public class PlayerWin : MonoBehaviour {
	
	private float stateTime;
	private CircleCollider2D col;
	
	
	void Start()
	{

		col = gameObject.GetComponent<CircleCollider2D>();
		FindObjectOfType<SoundManager>().SendMessage("Win");
		GameObject.Find("_ResultEvent").GetComponent<ResultEvent>().enabled = true;
	}
	
	void Update()
	{
		stateTime += Time.deltaTime;
		// Speed equals elapsed time, so the distance is about t²/2, which is 2 units after 2 s.
		transform.Translate (0, stateTime * Time.deltaTime, 0);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name.Contains("DestroyZone"))		
		{
			gameObject.SetActive(false);
		}
	}
	
}
