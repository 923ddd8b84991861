/*
 * Revives the player once: Start gathers references and disables this component, and whoever
 * enables it later gets one Update that restores the player, music, touch play and scale, then
 * disables it again. That disable, after a revival, spawns a wave explosion here and parks this
 * object at x = 100.
 */
using UnityEngine;

public class ReStart : MonoBehaviour
{
	public TouchPanel_test 	touchPanel;
	public PlayerState	 	playerState;

	public BoxCollider2D	playerBox;

	public GameObject 		playobj;

	public PO 				po;

	public GameObject		wave;

	private bool			revived;

	void Start()
	{
		touchPanel				= GameObject.Find("_TouchPanel").GetComponent<TouchPanel_test>();                                                       // 터치 패널에 접근할 수 있게 레퍼런스 잡아줌
		playerState		        = GameObject.Find("Player").GetComponent<PlayerState> ();                                                        // 게임 플레이 여부
		playobj				    = GameObject.Find("_Player");

		GetComponent<ReStart>().enabled = false;
		po						= GameObject.Find("PowerOverwhelming").GetComponent<PO>();
	}
	
	void Update () {

		playobj.SetActive(true);
		FindObjectOfType<SoundManager>().SendMessage("Bgm");
		touchPanel.playingGame 				= true;
		// Clearing DontPlayMode makes PlayerState switch weapon, engine and collider back on in
		// its next Update.
		playerState.DontPlayMode			= false;
		playobj.transform.localScale 		= new Vector3(1.38f,1.38f,1.38f);
		revived								= true;
		GetComponent<ReStart>().enabled 	= false;
		po.enabled							= true;


	}

	void OnDisable()	// 코인패널 사라진 뒤
	{
		// Start's own disable is not a revival, so it fires no wave.
		if (!revived) return;

		GameObject waveObj = Instantiate (wave) as GameObject;

		waveObj.transform.position = gameObject.transform.position;

		waveObj.GetComponent<Detonator> ().Explode ();

		transform.position = new Vector3 (100, 0, 0); 
	}

}
