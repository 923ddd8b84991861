/*
 * Each test starts a scene through the Play helpers, forces a value such as the boss health fill,
 * prefs, coins or materials, then steps frames until a state shows up in the `show` output or on a
 * component. The boss tests read the state and phase back from `show _Boss`, so their checks
 * depend on that text format. The wait limits in frames serve as time bounds, so a test that never
 * reaches its state fails instead of hanging.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: boss bands and phases, score, gauges, limits and refusals.</summary>
public class Rules : Play
{
    UISprite Hp { get { return Get<UISprite>("Sprite(BossHp)"); } }
    /// <summary>
    /// Matches the state as a substring of `show _Boss`, so a state name that is the start of
    /// another would also match.
    /// </summary>
    bool State(string state) { return Show("_Boss").Contains("bossState=" + state); }

    [Fact]
    public void BossBandEdgesPickTheUpperBandAndKeepThePhaseTurning()
    {
        Start("MainPlay");
        Frames(1);
        // A fill of exactly 0.75 sits on the edge between the two top bands; the step flags and
        // the P1 pattern checked next show that it counts as the 100–75 band.
        Hp.fillAmount = 0.75f;
        Assert.True(Until(() => State("SHOT")));
        Frames(1);
        Assert.Contains("bossStep=[True, False, False, False]", Show("_Boss"));
        Assert.NotNull(Obj("MissileFirePos1/Pattern_hp100_75_P1"));
        Assert.True(Until(() => State("TERM"), 400));
        Assert.Contains("phase=2", Show("_Boss"));
        // Likewise 0.5 picks the 75–50 band, so the second step flag is set and the P2 pattern
        // appears under gun 3.
        Hp.fillAmount = 0.5f;
        Assert.True(Until(() => State("SHOT"), 200));
        Frames(1);
        Assert.Contains("bossStep=[False, True, False, False]", Show("_Boss"));
        Assert.NotNull(Obj("MissileFirePos3/Pattern_hp75_50_P2"));
        Assert.True(Until(() => State("TERM"), 400));
        Assert.Contains("phase=3", Show("_Boss"));
    }

    [Fact]
    public void GunWithNoPauseStillWaitsItsStartDelay()
    {
        Start("MainPlay");
        var data = Get<BossData>("_Boss");
        // A start delay of 1 and no after delay: the gun is still off after 30 frames and on by
        // 65, so the two checks bracket the one-second wait.
        data.hp100_75_P1_Pos_StartDelay[0] = 1f;
        data.hp100_75_P1_Pos_AfterDelay[0] = 0f;
        Assert.True(Until(() => State("SHOT")));
        Frames(30);
        Assert.False(Obj("_Boss/MissileFirePos1").activeSelf);
        Frames(35);
        Assert.True(Obj("_Boss/MissileFirePos1").activeSelf);
    }

    [Fact]
    public void PhaseTurnsAndRestartsInANewBand()
    {
        Start("MainPlay");
        var phases = new List<string>();
        Assert.True(Until(() => State("SHOT")));
        int shotFrame = Time.frameCount;
        for (int volley = 0; volley < 4; volley++)
        {
            // Only the last volley moves health to 0.6, into the 75–50 band, which restarts the
            // phase at 1 instead of going on to 2.
            if (volley == 3) Hp.fillAmount = 0.6f;
            Assert.True(Until(() => State("TERM"), 400));
            if (volley == 0)
            {
                // The first volley lasts 298–303 frames from SHOT to TERM. One frame after TERM
                // the gun is off and its pattern child is gone.
                Assert.InRange(Time.frameCount - shotFrame, 298, 303);
                Frames(1);
                Assert.False(Obj("MissileFirePos1").activeSelf);
                Assert.Null(Obj("MissileFirePos1/Pattern_hp100_75_P1"));
            }
            var show = Show("_Boss");
            // Takes 7 characters, "phase=" plus one digit, so it assumes a single-digit phase.
            phases.Add(show.Substring(show.IndexOf("phase="), 7));
            Assert.True(Until(() => State("SHOT"), 200));
        }
        Assert.Equal(new[] { "phase=2", "phase=3", "phase=1", "phase=1" }, phases);
    }

    [Fact]
    public void EmptyHealthOverridesAnyState()
    {
        Start("MainPlay");
        Frames(10);
        Assert.True(State("START"));
        // Zero health moves the boss from START straight to DEAD within one frame and stops play
        // in the score manager.
        Hp.fillAmount = 0f;
        Frames(1);
        Assert.True(State("DEAD"));
        Assert.False(ScoreManager.Instance.isPlay);
    }

    [Fact]
    public void WaypointsMoveOnAndWrap()
    {
        Start("MainPlay");
        var start = Get<Waypoints>("StartWay");
        Assert.True(Until(() => start.int_wayIndex == 2));
        var path = Get<Waypoints>("Path_hp100_75_P1");
        Assert.True(Until(() => path.int_wayIndex == 1));
        // The path index reaches 1 and then returns to 0, which shows that it wraps past its last
        // waypoint.
        Assert.True(Until(() => path.int_wayIndex == 0, 400));
    }

    [Fact]
    public void ScoreIsBuiltFromGrazesRemovedBulletsAndLaserTime()
    {
        Start("MainPlay");
        Assert.True(Until(() => State("SHOT")));
        Do("down Fire1");
        Frames(60);
        Do("up Fire1");
        var score = ScoreManager.Instance;
        Assert.True(Until(() => score.deleteMissileCount > 0, 6000));
        Frames(1);
        // The score is 500 per graze, 500 per removed bullet and 1000 per second of laser. For
        // example, 3 grazes, 2 removed bullets and 1.0 s give 1500 + 1000 + 1000 = 3500, rounded
        // to an int.
        float expected = score.scretchCount * 500 + score.deleteMissileCount * 500 + score.lazerAttackTime * 1000;
        Assert.True(score.scretchCount > 0 && score.lazerAttackTime > 0.9f);
        Assert.Equal((int)System.Math.Round(expected), score.iScoreCount.Value);
    }

    [Fact]
    public void BestScoreIsReplacedOnlyWhenBeaten()
    {
        Start("MainPlay");
        // The best score is set above anything this run can reach, so the result must leave it in
        // place. Only the "Score" pref takes the new value.
        PlayerPrefs.SetInt("BestScore", 999999);
        KillBoss();
        Frames(2);
        Assert.Equal(999999, PlayerPrefs.GetInt("BestScore"));
        Assert.Equal(ScoreManager.Instance.iScoreCount.Value, PlayerPrefs.GetInt("Score"));
        Assert.Equal("999999", Get<UILabel>("ResultBestScore").text);
    }

    [Fact]
    public void UnreadableScoreReadsAsZero()
    {
        Start("MainPlay");
        Frames(1);
        var best = ScoreManager.Instance.iBestScore;
        // Writing an unparsable store makes Value read 0, log "Error : x1" and reset the store to
        // "0".
        best.store = "x1";
        Assert.Equal(0, best.Value);
        Assert.Contains("Error : x1", Log);
        Assert.Equal("0", best.store);
    }

    [Fact]
    public void DragIsClampedAndFrozenWhilePaused()
    {
        Start("MainPlay");
        Frames(2);
        // Dragging far past the screen edge clamps the ship at x ±2 and y ±3.7.
        Do("mouse 360 640", "press _TouchPanel", "mouse 1000 3000", "frames 1");
        Assert.Equal(new Vector3(2f, 3.7f, 0), At("_Player"));
        Do("mouse 0 0", "frames 1");
        Assert.Equal(new Vector3(-2f, -3.7f, 0), At("_Player"));
        // While paused, moving the mouse does not move the ship. After unpausing, the pointer at
        // the press point puts the ship back at its start (0, -3).
        Do("click PauseButton", "mouse 360 640", "frames 5");
        Assert.Equal(new Vector3(-2f, -3.7f, 0), At("_Player"));
        Do("click PauseButton", "frames 1");
        Assert.Equal(new Vector3(0, -3f, 0), At("_Player"));
    }

    [Fact]
    public void AppPauseIsIgnoredOutsidePlay()
    {
        Start("MainPlay");
        Frames(2);
        // The ship is moved under the first gun's shot so it dies and leaves play. The app-pause
        // message after that must not set the pause flag.
        Drag(24, 0);
        Assert.True(Until(() => Get<PlayerState>("Player").DontPlayMode));
        Do("send PauseButton OnApplicationPause");
        Assert.False(Get<P_PauseButton>("PauseButton").isPause);
    }

    [Fact]
    public void LaserFiresNothingBelowFullTime()
    {
        Start("MainPlay");
        Assert.True(Until(() => State("SHOT")));
        // With the game paused, holding fire for 10 frames leaves the laser line off, the boss
        // health full and the laser time at zero.
        Do("click PauseButton", "down Fire1", "frames 10");
        Assert.False(Get<LineRenderer>("MissileFirePos").enabled);
        Assert.Equal(1f, Hp.fillAmount);
        Assert.Equal(0f, ScoreManager.Instance.lazerAttackTime);
    }

    [Fact]
    public void BossHpFollowsMapsOneToSixOnly()
    {
        Start("Lobby");
        Frames(1);
        Do("click Stage/Map_01");
        Frames(20);
        // Map 1 gives a boss HP of 9999999. Maps 5 and 6 give 10 × the map number, and map 7
        // leaves the last value unchanged.
        Assert.Contains("m_nBossHP=9999999", Show("BossMaker"));
        var maker = L_MonoSingleton<BossMaker>.GetInstance();
        maker.SetBossHPFromMapInfo(5);
        Assert.Equal(50, maker.bossHP);
        maker.SetBossHPFromMapInfo(6);
        Assert.Equal(60, maker.bossHP);
        maker.SetBossHPFromMapInfo(7);
        Assert.Equal(60, maker.bossHP);
    }

    [Fact]
    public void CreateRefusesLessAndPaysAnEqualAmount()
    {
        Start("Lobby");
        Frames(1);
        Do("click Frame", "click UICreate/FrameItme_1");
        Frames(20);
        var data = MGR_Data.GetInstance();
        // 99 coins or 9 materials are each refused. Exactly 100 coins and 10 materials are
        // accepted and spent down to zero.
        data.coin = 99;
        data.matarials = 50;
        Do("click UICreate/Create");
        Frames(20);
        data.coin = 100;
        data.matarials = 9;
        Do("click UICreate/Create");
        Frames(20);
        Assert.DoesNotContain("made", Log);
        data.matarials = 10;
        Do("click UICreate/Create");
        Frames(20);
        Assert.Contains("Frame 1 made", Log);
        Assert.Equal(0, data.coin);
        Assert.Equal(0, data.matarials);
    }
}
