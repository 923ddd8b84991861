using UnityEngine;

/// <summary>
/// Frame choice 5, shown as attack 600 and barrier 90.
/// </summary>
public class FrameItme_5 : P_Popup
{
    #region Variable

    #endregion


    #region Func
    void Awake()
    {
        Init(5);
    }

    void Start()
    {
         SetFrameAttackAndBarrier(600, 90);
    }
    #endregion
}
