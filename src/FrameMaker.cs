using UnityEngine;

public class FrameMaker : L_Singleton<FrameMaker>
{
    public GameObject[] m_Frame;
    

    /// <summary>
    /// -1 until SetFrame chooses a frame.
    /// </summary>
    int m_nSeletedFrameNum = -1;
    int m_nSeletedFramePrice;
    int m_nSeletedFrameMatarials;

    public void SetFrame(int _frameNum)
    {
        m_nSeletedFrameNum = _frameNum;

        SetPrice();
        SetMatarials();
    }

    public void MakeFrame()
    {
        // 지불할 재화가 충분하지 않다면
        if (MGR_Data.GetInstance().coin <= m_nSeletedFramePrice )
        {
            return;
        }


        if (MGR_Data.GetInstance().matarials <= m_nSeletedFrameMatarials)
        {
            return;
        }
    }

    public void SetPrice()
    {

    }
    public void SetMatarials()
    {

    }
}
