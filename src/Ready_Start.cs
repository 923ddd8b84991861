/*
 * Start button on the ready panel: after 0.3 seconds it calls MakeBoss, which logs the HP set by
 * the chosen stage, then loads the Play scene.
 */
using System.Collections;
using UnityEngine;

public class Ready_Start : P_Popup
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
        L_MonoSingleton<BossMaker>.GetInstance().MakeBoss();
        Application.LoadLevel("Play");
    }
    #endregion
}
