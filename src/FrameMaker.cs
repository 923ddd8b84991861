/*
 * Lets the player pick a frame by its 1-based number and pay for it. SetFrame caches the price and
 * materials from the two parallel arrays. MakeFrame deducts both from MGR_Data only when a frame
 * is selected and both balances cover the cost.
 */
using UnityEngine;

public class FrameMaker : L_Singleton<FrameMaker>
{
    public GameObject[] m_Frame;
    /// <summary>
    /// Coin and materials each frame costs, frame 1 first, rising with the frame number.
    /// </summary>
    public int[] m_nFramePrice = { 100, 200, 300, 400, 500 };
    public int[] m_nFrameMatarials = { 10, 20, 30, 40, 50 };
    

    /// <summary>
    /// -1 means nothing is selected, so MakeFrame returns early until SetFrame has been called.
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
        if (m_nSeletedFrameNum < 1)
        {
            return;
        }
        // 지불할 재화가 충분하지 않다면
        if (MGR_Data.GetInstance().coin < m_nSeletedFramePrice )
        {
            return;
        }


        if (MGR_Data.GetInstance().matarials < m_nSeletedFrameMatarials)
        {
            return;
        }

        MGR_Data.GetInstance().coin -= m_nSeletedFramePrice;
        MGR_Data.GetInstance().matarials -= m_nSeletedFrameMatarials;
        Debug.Log("Frame " + m_nSeletedFrameNum + " made");
    }

    public void SetPrice()
    {
        // Frame n maps to index n-1, so SetFrame(3) gives a price of 300 and materials of 30.
        m_nSeletedFramePrice = m_nFramePrice[m_nSeletedFrameNum - 1];
    }
    public void SetMatarials()
    {
        m_nSeletedFrameMatarials = m_nFrameMatarials[m_nSeletedFrameNum - 1];
    }
}
