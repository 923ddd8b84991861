/*
 * Frame choice 2: registers number 2 with info text attack 300, barrier 60.
 */
using UnityEngine;

public class FrameItme_2 : P_Popup
{

    #region Variable

    #endregion


    #region Func
    void Awake()
    {
        Init(2);
    }

    void Start()
    {
        SetFrameAttackAndBarrier(300, 60);
    }
    #endregion
}
