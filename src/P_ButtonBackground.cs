/*
 * Shared base for the stage, frame and option tabs, which act as a one-of-three selector.
 * m_BackgroundButton is filled in the Inspector and must hold the tabs in enum order, because
 * eButtonName values index it. On a press, the pressed tab loses its collider, shows all its
 * children and gets sprite depth 1. The other two get their colliders back, their non-background
 * children hidden and sprite depth 0. Whenever the frame tab is reset, the create panel is hidden
 * as well.
 */
using System.Collections;
using UnityEngine;

public abstract class P_ButtonBackground : P_Button
{
    #region Variable
    // Inspector 창에서 넣을것.
    public GameObject[] m_BackgroundButton;
    /// <summary>
    /// Set by tag in Awake; Stage and Frame search for it again in Start after Init.
    /// </summary>
    protected GameObject m_UICreate;
    #endregion

    /// <summary>
    /// Values 0, 1 and 2 also serve as indices into m_BackgroundButton.
    /// </summary>
    protected enum eButtonName
    {
        STAGE,
        FRAME,
        OPTION
    }

    void Awake()
    {
        m_UICreate = GameObject.FindGameObjectWithTag("UICreate");
    }

    protected void OnVisibleUseChild()
    {
        // Takes the first UISprite on this object or its children; depth 1 draws it above the tabs
        // reset to 0.
        UISprite m_uiSprite = gameObject.GetComponentInChildren<UISprite>();
        m_uiSprite.depth = 1;
    }

    /// <summary>
    /// For example, FRAME disables the frame tab's collider so it can't be pressed again and shows
    /// its icons. It then re-enables the stage and option colliders and clears those two tabs.
    /// </summary>
    protected void SetDepthZeroExceptMe(eButtonName _myButtonNumber)
    {
        switch (_myButtonNumber)
        {
            case eButtonName.STAGE:
                {
                    m_BackgroundButton[(int)eButtonName.STAGE].collider.enabled = false;
                    SetOnIcons(m_BackgroundButton[(int)eButtonName.STAGE]);
                    EnableFrameAndOptionCollider();
                    FrameAndOptionMakeDepthZero();
                    break;
                }
            case eButtonName.FRAME:
                {
                    m_BackgroundButton[(int)eButtonName.FRAME].collider.enabled = false;
                    SetOnIcons(m_BackgroundButton[(int)eButtonName.FRAME]);
                    EnableStageAndOptionCollider();
                    StageAndOptionMakeDepthZero();
                    break;
                }
            case eButtonName.OPTION:
                {
                    m_BackgroundButton[(int)eButtonName.OPTION].collider.enabled = false;
                    SetOnIcons(m_BackgroundButton[(int)eButtonName.OPTION]);
                    EnableStageAndFrameCollider();
                    StageAndFrameMakeDepthZero();
                    break;
                }
            // Any other value changes nothing.
            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Also hides the create panel, undoing what a frame press shows.
    /// </summary>
    private void StageAndFrameMakeDepthZero()
    {
        UISprite m_stageSprite = m_BackgroundButton[(int)eButtonName.STAGE].gameObject.GetComponentInChildren<UISprite>();
        UISprite m_frameSprite = m_BackgroundButton[(int)eButtonName.FRAME].gameObject.GetComponentInChildren<UISprite>();
        SetOffIcons(m_BackgroundButton[(int)eButtonName.STAGE]);
        m_stageSprite.depth = 0;

        SetOffIcons(m_BackgroundButton[(int)eButtonName.FRAME]);
        m_UICreate.SetActive(false);
        m_frameSprite.depth = 0;
    }

    /// <summary>
    /// The frame tab stays selected here, so the create panel is left as it is.
    /// </summary>
    private void StageAndOptionMakeDepthZero()
    {
        UISprite m_stageSprite = m_BackgroundButton[(int)eButtonName.STAGE].gameObject.GetComponentInChildren<UISprite>();
        UISprite m_optionSprite = m_BackgroundButton[(int)eButtonName.OPTION].gameObject.GetComponentInChildren<UISprite>();
        SetOffIcons(m_BackgroundButton[(int)eButtonName.STAGE]);
        m_stageSprite.depth = 0;

        SetOffIcons(m_BackgroundButton[(int)eButtonName.OPTION]);
        m_optionSprite.depth = 0;
    }

    /// <summary>
    /// Also hides the create panel while clearing the frame tab.
    /// </summary>
    private void FrameAndOptionMakeDepthZero()
    {
        UISprite m_frameSprite = m_BackgroundButton[(int)eButtonName.FRAME].gameObject.GetComponentInChildren<UISprite>();
        UISprite m_optionSprite = m_BackgroundButton[(int)eButtonName.OPTION].gameObject.GetComponentInChildren<UISprite>();
        SetOffIcons(m_BackgroundButton[(int)eButtonName.FRAME]);
        m_UICreate.SetActive(false);
        m_frameSprite.depth = 0;

        SetOffIcons(m_BackgroundButton[(int)eButtonName.OPTION]);
        m_optionSprite.depth = 0;
    }

    private void EnableStageAndOptionCollider()
    {
        m_BackgroundButton[(int)eButtonName.STAGE].collider.enabled = true;
        m_BackgroundButton[(int)eButtonName.OPTION].collider.enabled = true;
    }

    private void EnableStageAndFrameCollider()
    {
        m_BackgroundButton[(int)eButtonName.STAGE].collider.enabled = true;
        m_BackgroundButton[(int)eButtonName.FRAME].collider.enabled = true;
    }
    private void EnableFrameAndOptionCollider()
    {
        m_BackgroundButton[(int)eButtonName.FRAME].collider.enabled = true;
        m_BackgroundButton[(int)eButtonName.OPTION].collider.enabled = true;
    }

    /// <summary>
    /// Fills the abstract member; the Pressed overrides of Stage, Frame and Option don't start it.
    /// </summary>
    protected override IEnumerator Work()
    {
        yield break;
    }

    /// <summary>
    /// Activates every inactive child, background included.
    /// </summary>
    protected void SetOnIcons(GameObject _gameObject)
    {
        foreach (Transform child in _gameObject.transform)
        {
            if (child.gameObject.activeSelf == false)
                child.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides every child except those tagged Background, so the tab's base image stays while its
    /// icons disappear.
    /// </summary>
    protected void SetOffIcons(GameObject _gameObject)
    {
        foreach (Transform child in _gameObject.transform)
        {
            if (child.tag != "Background")
                child.gameObject.SetActive(false);
        }
    }
}
