/*
 * Frame choice 1: registers number 1 with info text attack 200, barrier 50.
 */
using UnityEngine;

public class FrameItme_1 : P_Popup
{

    #region Variable

    #endregion


    #region Func
    void Awake()
    {
        Init(1);
    }

    void Start()
    {
        SetFrameAttackAndBarrier(200, 50);
    }
    #endregion
}
