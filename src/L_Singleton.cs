using UnityEngine;

/// <summary>
/// One plain instance of T, made on first use and shared by every caller.
/// </summary>
public class L_Singleton<T> where T : class, new()
{
    #region Variable
    private static T m_Instance;
    #endregion

    #region Func
    public static T GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new T();
        }
        return m_Instance;
    }
    #endregion
}
