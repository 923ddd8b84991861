/*
 * Stage button for map 4; P_Stage does the work on a press.
 */
using UnityEngine;

public class Map_04 : P_Stage 
{
	#region Variable
	
	#endregion

    void Awake()
    {
        Init(4);
    }
}
