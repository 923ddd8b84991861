// Replaces the NGUI UI library: only the members the scripts call, written from those callers.
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    float m_fill = 1f;
    public int depth;
    /// <summary>Kept within 0..1, so a drain lands on 0.</summary>
    public float fillAmount
    {
        get { return m_fill; }
        set { m_fill = Mathf.Clamp01(value); }
    }
}

public class UIPanel : MonoBehaviour
{
    float m_alpha = 1f;
    public float alpha
    {
        get { return m_alpha; }
        set { m_alpha = Mathf.Clamp01(value); }
    }
}

/// <summary>The button's collider on or off: a click reaches only an enabled collider.</summary>
public class UIButton : MonoBehaviour
{
    public bool isEnabled
    {
        get { Collider c = collider; return c != null && c.enabled; }
        set { Collider c = collider; if (c != null) c.enabled = value; }
    }
}

public class UIToggle : MonoBehaviour
{
    public bool value;
    void OnClick() { value = !value; }
}

/// <summary>A click sends functionName to target.</summary>
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;
    void OnClick() { (target ?? gameObject).SendMessage(functionName); }
}

/// <summary>
/// Plays from `from` to `to` in unscaled frame time while enabled, then disables itself. An enable
/// plays again when the ends changed since the last play or after ResetToBeginning.
/// </summary>
public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration = 1f;
    bool m_played;
    Vector3 m_playedFrom, m_playedTo;
    float m_factor;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }
    public void SetStartToCurrentValue() { from = value; }
    public void SetEndToCurrentValue() { to = value; }
    public void ResetToBeginning() { m_played = false; value = from; }

    void Update()
    {
        if (!m_played || from != m_playedFrom || to != m_playedTo)
        {
            m_played = true;
            m_playedFrom = from;
            m_playedTo = to;
            m_factor = 0f;
        }
        m_factor += Time.unscaledDeltaTime / duration;
        value = Vector3.Lerp(from, to, m_factor);
        if (m_factor >= 1f) enabled = false;
    }
}

public class TweenAlpha : MonoBehaviour
{
    public float from = 1f, to = 0f;
}

public static class NGUITools
{
    /// <summary>A copy of the prefab under parent.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }
}
