// Replaces the iTween animation library: MoveTo along a path and ValueTo, as the scripts call
// them, written from those callers. One component per running tween on its object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }
    public enum LoopType { none, loop, pingPong }

    bool m_move;
    Vector3[] m_path, m_source;
    float m_time = 1f, m_from, m_to, m_elapsed;
    LoopType m_loop;
    string m_onupdate;

    static Hashtable Lower(Hashtable args)
    {
        var h = new Hashtable();
        foreach (DictionaryEntry e in args) h[((string)e.Key).ToLowerInvariant()] = e.Value;
        return h;
    }
    static float Num(Hashtable h, string key, float fallback)
    {
        return h.ContainsKey(key) ? Convert.ToSingle(h[key]) : fallback;
    }
    static LoopType Loop(Hashtable h) { return h.ContainsKey("looptype") ? (LoopType)h["looptype"] : LoopType.none; }

    /// <summary>Moves along "path" over "time"; a move with other arguments (a new path array is another) replaces the running one.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var h = Lower(args);
        var path = new List<Vector3>((Vector3[])h["path"]);
        float time = Num(h, "time", 1f);
        foreach (var c in target.GetComponents())
        {
            var t = c as iTween;
            if (t == null || !t.m_move || !t.enabled) continue;
            if (t.m_time == time && ReferenceEquals(t.m_source, h["path"])) return;
            t.enabled = false;
            Destroy(t);
        }
        if (h.ContainsKey("movetopath") && (bool)h["movetopath"]) path.Insert(0, target.transform.position);
        var tw = target.AddComponent<iTween>();
        tw.m_move = true;
        tw.m_source = (Vector3[])h["path"];
        tw.m_path = path.ToArray();
        tw.m_time = time;
        tw.m_loop = Loop(h);
    }

    /// <summary>Sends a value from "from" to "to" over "time" to "onupdate" each frame.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        var h = Lower(args);
        var tw = target.AddComponent<iTween>();
        tw.m_from = Num(h, "from", 0f);
        tw.m_to = Num(h, "to", 1f);
        tw.m_time = Num(h, "time", 1f);
        tw.m_onupdate = (string)h["onupdate"];
        tw.m_loop = Loop(h);
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        float p = m_elapsed / m_time;
        if (m_loop == LoopType.pingPong) { p %= 2f; if (p > 1f) p = 2f - p; }
        else if (m_loop == LoopType.loop) p %= 1f;
        else if (p >= 1f) { p = 1f; enabled = false; Destroy(this); }
        if (m_move) transform.position = PointOnPath(p);
        else gameObject.SendMessage(m_onupdate, m_from + (m_to - m_from) * p);
    }

    Vector3 PointOnPath(float p)
    {
        float total = 0;
        for (int i = 1; i < m_path.Length; i++) total += Vector3.Distance(m_path[i - 1], m_path[i]);
        float d = p * total;
        for (int i = 1; i < m_path.Length; i++)
        {
            float seg = Vector3.Distance(m_path[i - 1], m_path[i]);
            if (d <= seg && seg > 0) return Vector3.Lerp(m_path[i - 1], m_path[i], d / seg);
            d -= seg;
        }
        return m_path[m_path.Length - 1];
    }
}

/// <summary>A named path of nodes; GetPath gives a path's nodes by name.</summary>
public class iTweenPath : MonoBehaviour
{
    static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    void OnEnable() { paths[pathName] = this; }

    public static Vector3[] GetPath(string requestedName)
    {
        iTweenPath p;
        return paths.TryGetValue(requestedName, out p) && p != null ? p.nodes.ToArray() : null;
    }
}
