using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the host and types its commands, as a user does.</summary>
public abstract class Play
{
    readonly StringWriter log = new StringWriter();

    protected void Start(string scene)
    {
        PlayerPrefs.DeleteAll();
        GameModeValuables.normalMode = false;
        GameModeValuables.rankingMode = false;
        Host.Start(scene, log);
    }
    /// <summary>Loads a scene again as a new launch, keeping the saved prefs.</summary>
    protected void Relaunch(string scene) { Host.Start(scene, log); }
    protected void Do(params string[] commands) { foreach (var c in commands) Host.Run(c); }
    protected void Frames(int n) { Host.Run("frames " + n); }
    protected string Log { get { return log.ToString(); } }
    protected GameObject Obj(string path) { return Host.Lookup(path); }
    protected T Get<T>(string path) { return Obj(path).GetComponent<T>(); }

    /// <summary>What `show` prints for the object.</summary>
    protected string Show(string path)
    {
        int from = log.GetStringBuilder().Length;
        Host.Run("show " + path);
        return log.ToString().Substring(from);
    }

    /// <summary>Runs frames until the condition holds; false when it never did.</summary>
    protected bool Until(Func<bool> done, int max = 3000)
    {
        for (int i = 0; i < max; i++)
        {
            if (done()) return true;
            Host.Run("frames 1");
        }
        return done();
    }

    protected Vector3 At(string path) { return Obj(path).transform.position; }

    /// <summary>Drags the ship from the middle of the screen by dx, dy pixels.</summary>
    protected void Drag(int dx, int dy)
    {
        Do("mouse 360 640", "press _TouchPanel", "mouse " + (360 + dx) + " " + (640 + dy), "frames 1", "release _TouchPanel");
    }

    /// <summary>Moves the ship under the first gun's straight-down shot and waits for it to go.</summary>
    protected void Die()
    {
        Frames(2);
        Drag(24, 0);
        Assert.True(Until(() => !Obj("_Player").activeSelf, 4000));
    }

    /// <summary>Holds the laser under the boss until the boss is down.</summary>
    protected void KillBoss()
    {
        Assert.True(Until(() => Show("_Boss").Contains("bossState=SHOT")));
        Do("down Fire1");
        Assert.True(Until(() => Get<UISprite>("Sprite(BossHp)").fillAmount == 0, 2500));
    }
}
