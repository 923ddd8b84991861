/*
 * Singleton that holds the boss hit points for the chosen map. P_Button.SendMapDataToManagers sets
 * the value when a stage is picked. Ready_Start then calls MakeBoss, which only logs it, before
 * the Play scene loads.
 */
using UnityEngine;

public class BossMaker : L_MonoSingleton<BossMaker>
{
    #region Variable
    public int bossHP
    {
        get { return m_nBossHP; }
    }

    private int m_nBossHP;
    #endregion

    #region Func
    public void MakeBoss()
    {
        Debug.Log("Boss HP = " + m_nBossHP);
    }

    public void SetBossHPFromMapInfo(int _mapInfo)
    {
        // Map 1 gets 9999999 and maps 2 to 6 get ten times their number (map 3 gives 30). Any
        // other number keeps the previous value, which starts at 0.
        switch (_mapInfo)
        {
            case 1:
                {
                    m_nBossHP = 9999999;
                    break;
                }
            case 2:
                {
                    m_nBossHP = 20;
                    break;
                }
            case 3:
                {
                    m_nBossHP = 30;
                    break;
                }
            case 4:
                {
                    m_nBossHP = 40;
                    break;
                }
            case 5:
                {
                    m_nBossHP = 50;
                    break;
                }
            case 6:
                {
                    m_nBossHP = 60;
                    break;
                }
        }
    }
    #endregion
}
