/*
 * Close button for the ready panel: after 0.3 seconds it undoes P_Stage's press. It re-enables the
 * default and stage buttons, hides the ready panel and restores full opacity.
 */
using System.Collections;
using UnityEngine;
public class X : P_Button
{
    #region Variable

    #endregion

    void Awake()
    {
        Init();
    }

    protected override IEnumerator Work()
    {
        yield return new WaitForSeconds(0.3f);
        SetEnableTheOtherButton();
        m_UIStage.GetComponent<Stage>().EnableAllStageCollider();
        m_UIReady.SetActive(false);
        m_UIDefault.GetComponent<UIPanel>().alpha = 1.0f;
    }
}
