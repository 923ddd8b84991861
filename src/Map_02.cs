/*
 * Stage button for map 2; P_Stage does the work on a press.
 */
using UnityEngine;

public class Map_02 : P_Stage 
{
	#region Variable
	
	#endregion

    void Awake()
    {
        Init(2);
    }

}
