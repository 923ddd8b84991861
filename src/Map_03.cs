/*
 * Stage button for map 3; P_Stage does the work on a press.
 */
using UnityEngine;

public class Map_03 : P_Stage 
{
	#region Variable
	
	#endregion

    void Awake()
    {
        Init(3);
    }
}
