/*
 * Option tab: a press plays the click, selects this tab and resets the stage and frame tabs.
 */
using UnityEngine;

public class Option : P_ButtonBackground
{
    #region Variable

    #endregion

    void Start()
    {
        Init();
    }

    protected override void Pressed()
    {
        ClickedSound();
        OnVisibleUseChild();
        SetDepthZeroExceptMe(eButtonName.OPTION);
    }
}
