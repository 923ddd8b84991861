/*
 * Frame tab: a press selects this tab, resets the other two and then shows the create panel.
 */
using UnityEngine;

public class Frame : P_ButtonBackground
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
        SetDepthZeroExceptMe(eButtonName.FRAME);
        m_UICreate.SetActive(true);
    }
}
