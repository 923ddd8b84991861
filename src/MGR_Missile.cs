/*
 * Activates one inactive player missile every m_fPlayerFireSpeed seconds, looping forever by
 * restarting its own coroutine.
 */
using UnityEngine;
using System.Collections;

public class MGR_Missile : MonoBehaviour
{
	public GameObject[]		m_PlayerMissile;

	
	[SerializeField]
	private float			m_fPlayerFireSpeed	= 0.2f;
	
	void Start () 
	{	

		StartCoroutine ("FirePlayerMissile");
	}
	
	IEnumerator FirePlayerMissile()
	{
		yield return new WaitForSeconds(m_fPlayerFireSpeed);
		
		// 플레이어 유도 미사일 배열	
		for (int i = 0; i < m_PlayerMissile.Length; i ++) 
		{
			if(m_PlayerMissile [i].activeSelf == false)
			{
				
				m_PlayerMissile [i].gameObject.SetActive (true);
				
				// Only the first free missile is fired; if none is free, this tick fires nothing.
				break;
			}
			
		}
		StartCoroutine ("FirePlayerMissile");
		
	}

}
