/*
 * Stage button for map 1; P_Stage does the work on a press.
 */
using UnityEngine;

public class Map_01 : P_Stage 
{
	#region Variable
	
	#endregion

    void Awake()
    {
        Init(1);
    }
}
