using UnityEngine;

/// <summary>
/// Frame choice with attack 500 and barrier 80; it passes 2 to Init.
/// </summary>
public class FrameItme_4 : P_Popup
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
         SetFrameAttackAndBarrier(500, 80);
    }
    #endregion
}
