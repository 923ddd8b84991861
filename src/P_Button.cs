/*
 * Base for the menu buttons. Init finds the ready, default and stage panels by tag and adds an
 * AudioSource for the click. It also adds a UIButtonMessage that calls Pressed on this same
 * object. Pressed plays the click and starts the subclass's Work coroutine, so each subclass
 * supplies its own delayed action. Helpers send the chosen map to the data and boss managers and
 * switch the default panel's child colliders off or on.
 */
using System.Collections;
using UnityEngine;

public abstract class P_Button : MonoBehaviour
{
    #region Variable
    protected int m_nMyNumber = -1;    //Ready_Start 기준 1 ~ 5 // 스테이지용 1~4
    protected AudioClip m_ClickedSound;
    protected GameObject m_UIStage;
    protected GameObject m_UIReady;
    protected GameObject m_UIDefault;
    protected AudioSource m_AudioSorce;
    #endregion

    protected abstract IEnumerator Work();
    /// <summary>
    /// P_Button을 상속하는 모든 Class의 Start() 시작부분에는 반드시 Init()이 있어야 한다.
    /// </summary>
    protected virtual void Init(int _infomationNum = -1)
    {
        m_nMyNumber = _infomationNum;
        m_UIReady = GameObject.FindGameObjectWithTag("UIReady");
        m_UIDefault = GameObject.FindGameObjectWithTag("UIDefault");
        m_UIStage = GameObject.FindGameObjectWithTag("UIStage");
        UIButtonMessage _bm = gameObject.AddComponent<UIButtonMessage>();
        _bm.target = gameObject;
        _bm.functionName = "Pressed";
        m_AudioSorce = gameObject.AddComponent<AudioSource>();
        m_AudioSorce.clip = m_ClickedSound;
        m_AudioSorce.playOnAwake = false;
        // ClickedSound plays this field through PlayOneShot, so the click does not depend on the
        // source's own clip.
        m_ClickedSound = Resources.Load("Sound/Button(temp)") as AudioClip;
    }

    protected void ClickedSound()
    {
        m_AudioSorce.PlayOneShot(m_ClickedSound);
    }

    protected void Onvisible()
    {
        Vector3 vDepth = new Vector3(0, 0, -1);
        transform.position = vDepth;
    }

    protected void OnSelected()
    {
    }

    protected void SendMapDataToManagers(int _gameSceneInfo)
    {
        L_Singleton<MGR_Data>.GetInstance().mapData = _gameSceneInfo;
        L_MonoSingleton<BossMaker>.GetInstance().SetBossHPFromMapInfo(_gameSceneInfo);
    }

    protected virtual void Pressed()
    {
        ClickedSound();
        OnSelected();
        // Started by name, so the runtime type's override of Work is the one that runs.
        StartCoroutine("Work");
    }

    protected void SetDisableTheOtherButton()
    {
        // Every child of the default panel must have a collider, or this loop throws.
        foreach (Transform child in m_UIDefault.transform)
        {
            child.gameObject.collider.enabled = false;
        }
    }

    protected void SetEnableTheOtherButton()
    {
        // Found again by tag instead of using m_UIDefault; a tag search returns only active
        // objects.
        GameObject uiDefault = GameObject.FindGameObjectWithTag("UIDefault");
        foreach (Transform child in uiDefault.transform)
        {
            child.gameObject.collider.enabled = true;
        }
    }
}
