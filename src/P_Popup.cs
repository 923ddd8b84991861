/*
 * Base for the frame choices and for the Create and Ready_Start buttons; Init sets up the click
 * the same way as P_Button. Work waits 0.3 seconds, copies the text built by
 * SetFrameAttackAndBarrier into the serialized label and sends this button's number to FrameMaker.
 * Subclasses that need another action override Work.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Frame 1~5에서 상속받는 Class입니다.
/// </summary>
public class P_Popup : P_Button
{
    #region Variable
    [SerializeField]
    private UILabel m_LabelFrameInfo;
    private string m_StringFrameInfo;
    #endregion

    protected override void Init(int _infomationNum = -1)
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
        m_ClickedSound = Resources.Load("Sound/Button(temp)") as AudioClip;
    }

    protected override IEnumerator Work()
    {
        yield return new WaitForSeconds(0.3f);
        FrameSeleted();
        L_Singleton<FrameMaker>.GetInstance().SetFrame(m_nMyNumber);
    }

    protected void FrameSeleted()
    {
        m_LabelFrameInfo.text = m_StringFrameInfo;
    }

    protected void SetFrameAttackAndBarrier(int _attack, int _barrier)
    {
        // For 200 and 50 this builds "ATTACK - 200 / BARRIER - 50". It must run before Work, or
        // the label receives an unset string.
        m_StringFrameInfo = "ATTACK - " + _attack + " / BARRIER - " + _barrier;
    }
}
