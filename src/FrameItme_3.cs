using UnityEngine;

/// <summary>
/// Frame choice 3, shown as attack 400 and barrier 70.
/// </summary>
public class FrameItme_3 : P_Popup
{
    #region Variable

    #endregion


    #region Func
    void Awake()
    {
        Init(3);
    }

    void Start()
    {
        SetFrameAttackAndBarrier(400, 70);
    }
    #endregion
}
