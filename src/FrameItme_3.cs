using UnityEngine;

/// <summary>
/// Frame choice with attack 400 and barrier 70; it passes 2 to Init, the same number as
/// FrameItme_2.
/// </summary>
public class FrameItme_3 : P_Popup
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
        SetFrameAttackAndBarrier(400, 70);
    }
    #endregion
}
