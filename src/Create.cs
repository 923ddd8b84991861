/*
 * Create button: 0.3 seconds after a press it asks FrameMaker to build a frame and logs the press.
 */
using System.Collections;
using UnityEngine;

public class Create : P_Popup
{
    #region Variable

    #endregion

    #region Func
    void Awake()
    {
        Init();
    }

    protected override IEnumerator Work()
    {
        yield return new WaitForSeconds(0.3f);
        L_Singleton<FrameMaker>.GetInstance().MakeFrame();
        Debug.Log("Pressed 'CREATE' Button");
    }
    #endregion
}
