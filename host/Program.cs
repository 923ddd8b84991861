// The start: does the engine's part (loads a scene, runs frames) and takes typed input, one
// command a line. `dotnet run --project host -- [SCENE]`, Title when none is named.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>Project settings: layer numbers and the frame step.</summary>
    static void Settings()
    {
        Engine.Layers["BOSS"] = 8;
        Engine.Layers["E_MISSILE"] = 9;
        Engine.FrameStep = 1f / 60f;
    }

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "Title", Console.Out);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            if (!Run(line)) break;
    }

    /// <summary>Loads a scene as the engine does at launch; objects kept across loads stay.</summary>
    public static void Start(string scene, TextWriter output)
    {
        Settings();
        Engine.Out = output.WriteLine;
        Engine.BuildScene = Scenes.Build;
        Engine.HasScene = Scenes.Has;
        Engine.PendingLevel = null;
        Engine.QuitRequested = false;
        UnityEngine.Random.rng = new System.Random(1);
        Time.timeScale = 1f;
        Input.held.Clear();
        Input.touchCount = 0;
        Input.mousePosition = Vector3.zero;
        Engine.Load(scene);
    }

    /// <summary>Runs one command; false on quit.</summary>
    public static bool Run(string line)
    {
        var parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return true;
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        Engine.Log("> " + line.Trim());
        switch (parts[0])
        {
            case "frames":
                int n = int.Parse(arg);
                for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
                break;
            case "click":
                With(arg, go =>
                {
                    var c = go.GetComponent<Collider>();
                    if (go.activeInHierarchy && c != null && c.enabled) go.SendMessage("OnClick");
                    else Engine.Log(arg + " does not take a click now");
                });
                break;
            case "press": With(arg, go => go.SendMessage("OnMouseDown")); break;
            case "release": With(arg, go => go.SendMessage("OnMouseUp")); break;
            case "send":
                var sp = arg.Split(' ');
                With(sp[0], go => go.SendMessage(sp[1]));
                break;
            case "mouse":
                var xy = arg.Split(' ');
                Input.mousePosition = new Vector3(F(xy[0]), F(xy[1]), 0);
                break;
            case "down": Input.Press(arg); break;
            case "up": Input.Release(arg); break;
            case "touches": Input.touchCount = int.Parse(arg); break;
            case "show": With(arg, Show); break;
            case "prefs":
                foreach (var kv in PlayerPrefs.ints) Engine.Log(kv.Key + " = " + kv.Value);
                break;
            case "quit": return false;
            default: Engine.Log("unknown command " + parts[0]); break;
        }
        return !Engine.QuitRequested;
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>An object by name or path "a/b/c", inactive ones too; active ones first.</summary>
    public static GameObject Lookup(string path)
    {
        var all = Engine.Objects.Where(g => !g.prefab).OrderBy(g => g.activeInHierarchy ? 0 : 1);
        if (!path.Contains("/")) return all.FirstOrDefault(g => g.name == path);
        var p = path.Split(new[] { '/' }, 2);
        foreach (var root in all.Where(g => g.name == p[0]))
        {
            var t = root.transform.Find(p[1]);
            if (t != null) return t.gameObject;
        }
        return null;
    }

    static void With(string path, Action<GameObject> act)
    {
        var go = Lookup(path);
        if (go == null) Engine.Log("no object " + path);
        else act(go);
    }

    static void Show(GameObject go)
    {
        Engine.Log(go.name + " active=" + go.activeInHierarchy + " position=" + go.transform.position + " rotation=" + go.transform.eulerAngles + " scale=" + go.transform.localScale);
        foreach (var c in go.GetComponents())
        {
            if (c is Transform) continue;
            var sb = new StringBuilder("  " + c.GetType().Name);
            if (c is Behaviour b) sb.Append(" enabled=" + b.enabled);
            foreach (var f in Engine.Fields(c.GetType()))
            {
                string v = Plain(f.GetValue(c));
                if (v != null) sb.Append(" " + f.Name.Replace("<", "").Replace(">k__BackingField", "") + "=" + v);
            }
            if (c is Renderer r) sb.Append(" texture=" + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name) + " color=" + r.material.color);
            Engine.Log(sb.ToString());
        }
    }

    static string Plain(object v)
    {
        if (v == null) return null;
        if (v is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
        if (v is double d) return d.ToString("0.###", CultureInfo.InvariantCulture);
        if (v is string s) return "\"" + s + "\"";
        if (v is bool || v is int || v is Enum || v is Vector3 || v is Vector2) return v.ToString();
        if (v is Array a && a.Length > 0 && Plain(a.GetValue(0)) != null)
            return "[" + string.Join(", ", a.Cast<object>().Select(Plain)) + "]";
        if (v is Cipher.CipherInt ci) return ci.Value.ToString();
        return null;
    }
}
