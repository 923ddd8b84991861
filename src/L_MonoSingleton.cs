using UnityEngine;

/// <summary>
/// The live T component, else one made on a new object; it is kept across scene loads.
/// </summary>
public class L_MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    #region Variable
    private static T m_Instance;
    #endregion

    #region Func
    public static T GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = FindObjectOfType<T>();
            if (m_Instance == null)
            {
                m_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            DontDestroyOnLoad(m_Instance.gameObject);
        }
        return m_Instance;
    }
    #endregion
}
