/*
 * Plays the player's death: while enabled, each frame sets time scale to 0.2 and starts a
 * coroutine that, 0.3 scaled seconds later, restores it to 1 and spins and shrinks the player by
 * one step.
 */
using UnityEngine;
using System.Collections;

public class PlayerScaleRotation : MonoBehaviour
{
	public Vector3 speed;
	private OptionEvent optionEvent;

	void Start()
	{
		// 옵션패널 이벤트
		optionEvent = GameObject.Find("_OptionManager").GetComponent<OptionEvent>();
	}

	IEnumerator TimeRate()
	{
		yield return new WaitForSeconds(0.3f);
		
		Time.timeScale = 1f;
		
		transform.Rotate (speed * Time.deltaTime);
		transform.localScale -= new Vector3(0.5f * Time.deltaTime, 0.5f * Time.deltaTime, 0.5f * Time.deltaTime);
		
		
		
		
		// At zero scale it explodes, plays Lose, vibrates and deactivates, which runs OnDisable
		// and turns this component off.
		if (transform.localScale.x <= 0) 
		{	
			// 폭발파편
			GetComponent<PlayerExplosion> ()._PlayerExplosion ();
			FindObjectOfType<SoundManager>().SendMessage("Lose");
			optionEvent.Vibration();	// 진동
			transform.localScale = new Vector3(0, 0, 0);
			gameObject.SetActive (false);

		}
	}

	void Update ()
	{
		Time.timeScale = 0.2f;
		
		StartCoroutine ("TimeRate");
		
	}
	void OnDisable()	
	{
		transform.rotation = Quaternion.Euler (0, 0, 0);
		GetComponent<PlayerScaleRotation> ().enabled = false;
	}

}
