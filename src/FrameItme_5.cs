using UnityEngine;

/// <summary>
/// Frame choice with attack 600 and barrier 90; it passes 2 to Init.
/// </summary>
public class FrameItme_5 : P_Popup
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
         SetFrameAttackAndBarrier(600, 90);
    }
    #endregion
}
