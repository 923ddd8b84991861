/*
 * Plays the player's defeat. Update holds time at 0.2 and starts TimeRate, which after 0.3 scaled
 * seconds restores normal time, spins the player and shrinks its width and height. At zero width
 * it fires the explosion, sends Lose to the SoundManager and deactivates the object. OnDisable
 * resets position and rotation and turns this component off.
 */
using UnityEngine;
using System.Collections;

public class PlayerScaleRotation_Effect : MonoBehaviour {
	public	Vector3 speed;

	// Use this for initialization
	void Start () {
		
	}
	IEnumerator TimeRate()
	{
		yield return new WaitForSeconds(0.3f);
		Time.timeScale= 1f;
		transform.Rotate (speed * Time.deltaTime);
		transform.localScale -= new Vector3(0.5f*Time.deltaTime,0.5f*Time.deltaTime,0.0f);
		if (transform.localScale.x <= 0){
			GetComponent<PlayerExplosion>()._PlayerExplosion ();
			FindObjectOfType<SoundManager>().SendMessage("Lose");
			gameObject.SetActive(false);
			transform.localScale =new Vector3(0 ,0 ,0);
		}
	}

// Update is called once per frame
	void Update () {
		Time.timeScale = 0.2f;
		StartCoroutine("TimeRate");
	}

	void OnDisable()
	{
		transform.position = new Vector3(0f,-3.4f,-5f);
		transform.rotation = Quaternion.Euler(0f,0f,0f);

		GetComponent<PlayerScaleRotation_Effect> ().enabled = false;
	}
}
