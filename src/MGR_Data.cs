/*
 * Holds the map index, coin count and materials count for the game in one singleton, with plain
 * unchecked getters and setters.
 */
using UnityEngine;

public class MGR_Data : L_Singleton<MGR_Data> {

	// 환경 변수, 맵	
	int		m_nMapData			= 0;


	// 플레이 변수, 코인, 재료
	int		m_nCoin				= 0;
	int		m_Matarials			= 0;




	public int			mapData
	{
		get {return m_nMapData	; }
		set {m_nMapData	= value ; }

	}
	
	public int 			coin
	{
		get {return m_nCoin	; }
		set {m_nCoin	= value ; }
	}
	
	public int 			matarials
	{
		get {return m_Matarials ; }
		set {m_Matarials	= value ; }
	}





}
