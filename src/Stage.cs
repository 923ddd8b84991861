/*
 * Stage tab of the background menu. It also locks and unlocks every stage button by walking all
 * children of the stage panel. P_Stage and X call these helpers when the ready panel opens and
 * closes.
 */
using UnityEngine;

public class Stage : P_ButtonBackground
{
    #region Variable

    #endregion

    void Start()
    {
        Init();
        m_UICreate = GameObject.FindGameObjectWithTag("UICreate");
    }

    protected override void Pressed()
    {
        ClickedSound();
        OnVisibleUseChild();
        SetDepthZeroExceptMe(eButtonName.STAGE);
    }

    public void DisableAllStageCollider()
    {
        // Each child of the stage panel must have a collider, or this loop throws.
        foreach (Transform child in m_UIStage.transform)
        {
            child.gameObject.collider.enabled = false;
        }
    }

    public void EnableAllStageCollider()
    {
        foreach (Transform child in m_UIStage.transform)
        {
            child.gameObject.collider.enabled = true;
        }
    }
}
