using UnityEngine;

/// <summary>
/// Frame choice 4, shown as attack 500 and barrier 80.
/// </summary>
public class FrameItme_4 : P_Popup
{
    #region Variable

    #endregion


    #region Func
    void Awake()
    {
        Init(4);
    }

    void Start()
    {
         SetFrameAttackAndBarrier(500, 80);
    }
    #endregion
}
