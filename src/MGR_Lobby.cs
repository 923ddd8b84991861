/*
 * Hides the tagged UIReady and UICreate objects when the lobby starts.
 */
using UnityEngine;

public class MGR_Lobby : MonoBehaviour {

	void Start () {

		GameObject.FindGameObjectWithTag ("UIReady").SetActive(false);
		GameObject.FindGameObjectWithTag ("UICreate").SetActive(false);
	
	}

}
