/*
 * Stage button: 0.3 seconds after a press it records its map number with the managers and locks
 * the default and stage buttons. It then dims the default panel to 25% and shows the ready panel.
 */
using UnityEngine;
using System.Collections;

public class P_Stage : P_Button 
{
    #region Variable

    #endregion

    protected override IEnumerator Work()
    {
        yield return new WaitForSeconds(0.3f);
        SendMapDataToManagers(m_nMyNumber);
        SetDisableTheOtherButton();
        // Expects the parent to carry a Stage component.
        gameObject.transform.parent.GetComponent<Stage>().DisableAllStageCollider();
        m_UIDefault.GetComponent<UIPanel>().alpha = 0.25f;
        m_UIReady.SetActive(true);
    }
}
