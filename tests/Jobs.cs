/*
 * Checks each of the game's jobs by running its scene and looking at what that job visibly
 * changes. Each test starts a scene and feeds input to Do as short script strings, such as "click
 * Name", "press Name", "mouse x y" or "frames n". It lets frames pass, then asserts on objects
 * found by name or path, on PlayerPrefs, Time.timeScale, static game state and the text gathered
 * in Log. Until takes a condition and, in some calls, a bound as a second argument. Some tests
 * note Log's length first and search only the text written after that mark.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job of shared/JOBS.md, run from its scene.</summary>
public class Jobs : Play
{
    [Fact]
    public void TouchToStart()
    {
        Start("Title");
        Do("touches 1");
        Frames(60);
        Assert.False(Get<TweenPosition>("Buttons").enabled);
        Assert.True(Get<UISprite>("TouchLabel").enabled);
        Frames(70);
        Assert.False(Get<TweenAlpha>("TouchLabel").enabled);
        Assert.False(Get<UISprite>("TouchLabel").enabled);
        Assert.True(At("Buttons").y > -900);
        // Escape is pressed with no touch held, and the quit entry must appear in Log within one
        // frame.
        Do("touches 0", "down escape");
        Frames(1);
        Assert.Contains("Application: quit", Log);
    }

    [Fact]
    public void TitlePanels()
    {
        Start("Title");
        Do("click CreditButton");
        Frames(61);
        // 61 frames are enough for the Credit panel to slide in to x 0, and the same again to
        // slide back out to 900.
        Assert.Equal(0, At("Credit").x);
        Do("click CreditBack");
        Frames(61);
        Assert.Equal(900, At("Credit").x);
        Do("click TutorialButton", "click TutorialBack");
        Frames(1);
        // Going back leaves the tutorial on its first page, whose content is Move(Clone). Four
        // Next clicks then leave Barrier(Clone) as the body's only child, and Close removes every
        // page.
        Assert.Equal("Move(Clone)", Obj("Tutorial/Body").transform.GetChild(0).name);
        Do("click TutorialNext", "click TutorialNext", "click TutorialNext", "click TutorialNext");
        Frames(1);
        // Cast<Transform> is needed because Transform enumerates only through the non-generic
        // IEnumerable. The child names are compared in order with a one-element array.
        Assert.Equal(new[] { "Barrier(Clone)" }, Obj("Tutorial/Body").transform.Cast<Transform>().Select(t => t.name));
        Do("click TutorialClose");
        Frames(1);
        Assert.Equal(0, Obj("Tutorial/Body").transform.childCount);
    }

    [Fact]
    public void Links()
    {
        Start("Title");
        // No frame passes after the clicks, so each click must write its open entry during the
        // click itself.
        Do("click LinkBGM", "click LinkInfo");
        Assert.Contains("Application: open http://music.example/artist/album/", Log);
        Assert.Contains("Application: open http://credits.example/more-info", Log);
    }

    [Fact]
    public void VibrationOption()
    {
        Start("Title");
        Frames(1);
        // The option reads 1 after the first frame, and one click stores 0.
        Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
        Do("click Toggle(Vibration)");
        Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
        // Relaunch checks that the stored 0 survives. The toggle comes back off, and starting a
        // game then leaves no vibration entry. Turning it back on makes the ranking start vibrate.
        Relaunch("Title");
        Frames(1);
        Assert.False(Get<UIToggle>("Toggle(Vibration)").value);
        Do("click NormalMode");
        Assert.DoesNotContain("vibrates", Log);
        Do("click Toggle(Vibration)", "click RankingMode");
        Assert.Contains("Handheld: the device vibrates", Log);
    }

    [Fact]
    public void GameMode()
    {
        Start("Title");
        Frames(1);
        Do("click NormalMode");
        Frames(3);
        // Normal mode loads MainPlay with only its own flag set, disables the ranking button and
        // shows the continue panel.
        Assert.Equal("MainPlay", Application.loadedLevelName);
        Assert.True(GameModeValuables.normalMode && !GameModeValuables.rankingMode);
        Assert.False(Get<UIButton>("RankingButton").isEnabled);
        Assert.True(Obj("ContinuePanel").activeSelf);
        // Leaving through the pause menu must also undo the pause: timeScale returns to 1 and both
        // mode flags are cleared.
        Do("click PauseButton", "click PauseMenu/GotoTitle");
        Frames(2);
        Assert.Equal("Title", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameModeValuables.normalMode || GameModeValuables.rankingMode);
        Do("click RankingMode");
        Frames(3);
        // Ranking mode is the reverse: the ranking button is on, and ContinuePanel and Spark are
        // off.
        Assert.True(Get<UIButton>("RankingButton").isEnabled);
        Assert.False(Obj("ContinuePanel").activeSelf);
        Assert.False(Obj("Spark").activeSelf);
    }

    [Fact]
    public void Music()
    {
        Start("Title");
        Frames(2);
        var music = Obj("SoundManager");
        Assert.True(music.audio.loop && music.audio.isPlaying);
        Do("click NormalMode");
        Frames(3);
        // Assert.Same proves that the SoundManager found after the scene change is the same object
        // as the title's, not a new one.
        Assert.Same(music, GameObject.Find("SoundManager"));
        Die();
        Assert.True(music.audio.mute);
        Assert.True(Get<AudioSource>("SoundManager/LoseSound").enabled);
        // Death mutes the music and enables the lose sound. With one revival stored, Continue
        // undoes both.
        PlayerPrefs.SetInt("revival", 1);
        Do("press ContinueButton");
        Frames(2);
        Assert.False(music.audio.mute);
        Assert.False(Get<AudioSource>("SoundManager/LoseSound").enabled);
    }

    [Fact]
    public void Leaderboard()
    {
        Start("Title");
        Frames(1);
        Assert.Contains("login :True", Log);
        Do("click Ranking");
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: no scores", Log);
        Do("click RankingMode");
        Frames(3);
        Do("click RankingButton");
        Assert.Contains("Open LeaderboardUI", Log);
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 0", Log);
        Do("click ResultTitle");
        Frames(3);
        // The mark is taken after returning to the title, so only what the second Ranking click
        // logged can satisfy the check.
        int from = Log.Length;
        Do("click Ranking");
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 0", Log.Substring(from));
    }

    [Fact]
    public void LobbyTabs()
    {
        Start("Lobby");
        Frames(1);
        Assert.False(Obj("UIReady").activeSelf || Obj("UICreate").activeSelf);
        Do("click Frame");
        // Selecting a tab raises its sprite to depth 1, turns off its collider and shows its icon.
        // Selecting another tab puts the first back to depth 0 with its collider on.
        Assert.Equal(1, Get<UISprite>("Frame").depth);
        Assert.False(Get<Collider>("Frame").enabled);
        Assert.True(Obj("Frame/Icon").activeSelf && Obj("UICreate").activeSelf);
        Do("click Option");
        Assert.Equal(1, Get<UISprite>("Option").depth);
        Assert.Equal(0, Get<UISprite>("Frame").depth);
        Assert.True(Get<Collider>("Frame").enabled);
        Assert.False(Obj("Frame/Icon").activeSelf || Obj("UICreate").activeSelf);
        Assert.True(Obj("Option/Icon").activeSelf);
        Assert.False(Obj("Stage/Map_01").activeSelf);
    }

    [Fact]
    public void MapChoice()
    {
        Start("Lobby");
        Frames(1);
        Do("click Stage/Map_02");
        Frames(20);
        // Boss HP follows the chosen map: Map_02 gives 20 here, Map_04 gives 40 below, and Map_03
        // logs 30 in StartFromReady.
        Assert.Equal(2, MGR_Data.GetInstance().mapData);
        Assert.Contains("m_nBossHP=20", Show("BossMaker"));
        // While UIReady is open, the map and tab colliders are off and UIDefault is dimmed to
        // 0.25. The X button restores both.
        Assert.False(Get<Collider>("Stage/Map_01").enabled || Get<Collider>("Frame").enabled);
        Assert.Equal(0.25f, Get<UIPanel>("UIDefault").alpha);
        Assert.True(Obj("UIReady").activeSelf);
        Do("click UIReady/X");
        Frames(20);
        Assert.True(Get<Collider>("Stage/Map_01").enabled && Get<Collider>("Frame").enabled);
        Assert.Equal(1f, Get<UIPanel>("UIDefault").alpha);
        Assert.False(Obj("UIReady").activeSelf);
        Do("click Stage/Map_04");
        Frames(20);
        Assert.Contains("m_nBossHP=40", Show("BossMaker"));
    }

    [Fact]
    public void StartFromReady()
    {
        Start("Lobby");
        Frames(1);
        Do("click Stage/Map_03");
        Frames(20);
        Do("click UIReady/Start");
        Frames(20);
        Assert.Contains("Boss HP = 30", Log);
        Assert.Equal("Play", Application.loadedLevelName);
    }

    [Fact]
    public void FrameChoiceAndCreate()
    {
        Start("Lobby");
        Frames(1);
        Do("click Frame", "click UICreate/FrameItme_2");
        Frames(20);
        Assert.Equal("ATTACK - 300 / BARRIER - 60", Get<UILabel>("FrameInfo").text);
        Do("click UICreate/FrameItme_3");
        Frames(20);
        Assert.Equal("ATTACK - 400 / BARRIER - 70", Get<UILabel>("FrameInfo").text);
        // With 100 coins, Create only logs the press. At 1000 coins frame 3 is made, and the
        // asserts expect 300 coins and 30 materials to be taken (1000 to 700, 100 to 70).
        MGR_Data.GetInstance().coin = 100;
        MGR_Data.GetInstance().matarials = 100;
        Do("click UICreate/Create");
        Frames(20);
        Assert.Contains("Pressed 'CREATE' Button", Log);
        Assert.DoesNotContain("made", Log);
        MGR_Data.GetInstance().coin = 1000;
        Do("click UICreate/Create");
        Frames(20);
        Assert.Contains("Frame 3 made", Log);
        Assert.Equal(700, MGR_Data.GetInstance().coin);
        Assert.Equal(70, MGR_Data.GetInstance().matarials);
    }

    [Fact]
    public void ShipDrag()
    {
        Start("MainPlay");
        Frames(2);
        // The press lands at 360, 640 and the mouse then moves 60 right and 128 down. One frame
        // later the player must sit at 0.5, -2.4, to three decimals.
        Do("mouse 360 640", "press _TouchPanel", "mouse 420 768", "frames 1");
        Assert.Equal(0.5f, At("_Player").x, 3);
        Assert.Equal(-2.4f, At("_Player").y, 3);
        // rotation.y is the quaternion's y component, not an angle. It is nonzero while a sideways
        // drag tilts the ship, and exactly 0 once the drag is released.
        Assert.NotEqual(0f, Obj("_Player/Player").transform.rotation.y);
        Do("release _TouchPanel");
        Assert.Equal(0f, Obj("_Player/Player").transform.rotation.y);
        Start("Showcase");
        Frames(2);
        Do("mouse 360 640", "press TouchPanel", "mouse 420 640", "frames 1");
        Assert.Equal(0.5f, At("_Player").x, 3);
        Assert.NotEqual(0f, Obj("_Player/Player").transform.rotation.y);
        Do("release TouchPanel");
        Assert.Equal(0f, Obj("_Player/Player").transform.rotation.y);
        // After release, moving the mouse on to 100 must leave the player between 0.5 and 0.6 in
        // x.
        Do("mouse 360 640", "press TouchPanel1", "mouse 420 640", "frames 3", "release TouchPanel1", "mouse 100 640", "frames 30");
        Assert.InRange(At("_Player").x, 0.5f, 0.6f);
    }

    [Fact]
    public void Pause()
    {
        Start("MainPlay");
        Frames(2);
        Do("click PauseButton");
        // Time stops as soon as the button is clicked, before any frame passes. The menu reaches y
        // 0 in 61 frames and leaves to 1500 after resume.
        Assert.Equal(0f, Time.timeScale);
        Frames(61);
        Assert.Equal(0, At("PauseMenu").y);
        Do("click PauseButton");
        Assert.Equal(1f, Time.timeScale);
        Frames(61);
        Assert.Equal(1500, At("PauseMenu").y);
        // An OnApplicationPause message on its own must pause the game too.
        Do("send PauseButton OnApplicationPause");
        Assert.True(Get<P_PauseButton>("PauseButton").isPause);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void Laser()
    {
        Start("MainPlay");
        Assert.True(Until(() => Show("_Boss").Contains("bossState=SHOT")));
        var body = Get<Renderer>("_Boss/Body");
        Do("down Fire1");
        bool blinked = false;
        // The |= keeps blinked true once any one of the 30 frames has shown the boss body with no
        // texture.
        for (int i = 0; i < 30; i++) { Frames(1); blinked |= body.material.mainTexture == null; }
        var line = Get<LineRenderer>("_Player/Player/MissileFirePos");
        Assert.True(line.enabled);
        // The beam's second point must end 0.8 below the boss, to two decimals.
        Assert.Equal(At("_Boss").y - 0.8f, line.points[1].y, 2);
        Assert.True(blinked);
        Assert.True(Get<UISprite>("Sprite(BossHp)").fillAmount < 1f);
        Assert.True(ScoreManager.Instance.lazerAttackTime > 0.4f);
        Assert.True(Get<ParticleEmitter>("LaserSpark").emit);
        Do("up Fire1");
        Frames(2);
        Assert.False(line.enabled);
        Assert.NotNull(body.material.mainTexture);
        Do("down Fire1");
        // Holding fire, with the larger bound of 2500, must bring the boss down, and the beam is
        // off afterwards.
        Assert.True(Until(() => Get<LaserBeam>("MissileFirePos").bossdown, 2500));
        Assert.False(line.enabled);
    }

    [Fact]
    public void BossFight()
    {
        Start("MainPlay");
        Frames(200);
        Assert.Contains("bossState=START", Show("_Boss"));
        Assert.False(Get<PolygonCollider2D>("_Boss").enabled);
        Assert.True(Until(() => Show("_Boss").Contains("bossState=SHOT")));
        Frames(2);
        Assert.True(Obj("_Boss/MissileFirePos1").activeSelf);
        Assert.NotNull(Obj("_Boss/MissileFirePos1/Pattern_hp100_75_P1"));
        // The first pattern must fire an EnemyBullet clone within a bound of 10, and the boss must
        // reach TERM, in phase 2, within 400.
        Assert.True(Until(() => GameObject.Find("EnemyBullet(Clone)") != null, 10));
        Assert.True(Until(() => Show("_Boss").Contains("bossState=TERM"), 400));
        Assert.Contains("phase=2", Show("_Boss"));
        // After KillBoss the boss is DEAD within one frame and play stops. The boss is deactivated
        // later, after both explosions, with its scale left at zero.
        KillBoss();
        Frames(1);
        Assert.Contains("bossState=DEAD", Show("_Boss"));
        Assert.False(ScoreManager.Instance.isPlay);
        Assert.True(Until(() => !Obj("_Boss").activeSelf, 1000));
        Assert.Contains("Detonator: BossSmallExplosion explodes", Log);
        Assert.Contains("Detonator: BossBigExplosion explodes", Log);
        Assert.Equal(Vector3.zero, Obj("_Boss").transform.localScale);
        Assert.True(Get<BossAI>("_Boss").bossdown);
    }

    [Fact]
    public void BossVariants()
    {
        Start("Play");
        // In Play, ATTACKL opens MissileFirePos1, ATTACKR closes it, and MissileFirePos2 then
        // opens.
        Assert.True(Until(() => Show("_Boss").Contains("bossState=ATTACKL")));
        Frames(1);
        Assert.True(Obj("_Boss/MissileFirePos1").activeSelf);
        Assert.True(Until(() => Show("_Boss").Contains("bossState=ATTACKR"), 400));
        Assert.False(Obj("_Boss/MissileFirePos1").activeSelf);
        Assert.True(Until(() => Obj("_Boss/MissileFirePos2").activeSelf, 310));
        Start("Showcase");
        Frames(30);
        // BossMover's position is sampled 30 frames apart, and a change shows that it moves.
        var mover = At("BossMover");
        Frames(30);
        Assert.NotEqual(mover, At("BossMover"));
        Assert.True(Until(() => Show("_Boss").Contains("bossState=ATTACKL")));
        Assert.Contains("nowIndex=0", Show("ShowcaseEnemy"));
        Assert.True(Until(() => Show("_Boss").Contains("bossState=MOVE"), 400));
        Frames(1);
        Assert.Contains("nowIndex=1", Show("ShowcaseEnemy"));
        Assert.True(Until(() => Show("_Boss").Contains("bossState=ATTACKR"), 10));
        Assert.True(Until(() => Obj("_Boss/MissileFirePos2").activeSelf, 310));
        Assert.True(Until(() => At("BossMover").y > 2.9f, 1300));
    }

    [Fact]
    public void EnemyBullets()
    {
        Start("Play");
        Frames(1);
        // Normal_0 is a pooled bullet: inactive at first, then fired, returned and fired again,
        // which shows that it is reused.
        var bullet = Obj("B_NormalMissilePool/Normal_0");
        Assert.False(bullet.activeSelf);
        Assert.True(Until(() => bullet.activeSelf, 200));
        Assert.True(Until(() => !bullet.activeSelf, 1500));
        Assert.True(Until(() => bullet.activeSelf, 200));
        Assert.True(Until(() => Obj("_Boss/MissileFirePos1").activeSelf));
        Assert.True(Until(() => GameObject.Find("EnemyBullet(Clone)") != null, 120));
        Start("Showcase");
        Frames(3);
        Assert.True(Obj("B_NormalMissilePool/Normal_0").activeSelf && Obj("B_NormalMissilePool/Normal_1").activeSelf);
        // In Showcase the first two pooled bullets are active at once and must head in different x
        // directions.
        Assert.NotEqual(Get<B_NormalMissile>("Normal_0").xDirection, Get<B_NormalMissile>("Normal_1").xDirection);
    }

    [Fact]
    public void PlayerMissiles()
    {
        Start("MainPlay");
        Frames(1);
        var missile = Obj("P_TrackingMissilePool/Missile_0");
        Assert.False(missile.activeSelf);
        Frames(14);
        Assert.True(missile.activeSelf);
        Assert.True(Until(() => !missile.activeSelf, 600));
        // A spent missile is parked at the world origin.
        Assert.Equal(Vector3.zero, missile.transform.position);
        Start("Play");
        Frames(14);
        Assert.True(Obj("MGR_Missile/Missile0").activeSelf);
        Start("MainPlay");
        // The mark limits the NullReferenceException check to what a pause and resume logged.
        // Firing must restart, and the pool must reach Missile_9.
        int from = Log.Length;
        Do("click PauseButton", "frames 5", "click PauseButton", "frames 14");
        Assert.True(Obj("P_TrackingMissilePool/Missile_0").activeSelf);
        Assert.NotNull(Obj("P_TrackingMissilePool/Missile_9"));
        Assert.DoesNotContain("NullReferenceException", Log.Substring(from));
    }

    [Fact]
    public void GrazeAndBarrier()
    {
        Start("MainPlay");
        var gauge = Get<UISprite>("Sprite(Gage)");
        // Grazing fills the gauge. A full gauge turns on DeleteBarrier, which drains the gauge
        // over several frames, plays one sound and leaves it at 0, after which it can fill again.
        Assert.True(Until(() => ScoreManager.Instance.scretchCount > 0));
        Frames(1);
        Assert.True(gauge.fillAmount > 0);
        Assert.True(Until(() => Obj("DeleteBarrier").activeSelf, 8000));
        Assert.True(Get<ColliderGage>("ColliderGage").isGageFull);
        float full = gauge.fillAmount;
        Frames(5);
        Assert.True(gauge.fillAmount < full);
        Assert.True(Until(() => !Obj("DeleteBarrier").activeSelf, 80));
        Assert.Equal(1, Get<AudioSource>("ColliderGage").oneShots);
        Assert.Equal(0f, gauge.fillAmount);
        Assert.True(Until(() => gauge.fillAmount > 0, 800));
    }

    [Fact]
    public void ScoreAndTime()
    {
        Start("MainPlay");
        Frames(3906);
        Assert.Equal("01:05", Get<UILabel>("TimeLabel").text);
        // ToString("000000") pads the score to six digits, so 1234 shows as 001234.
        Assert.Equal(ScoreManager.Instance.iScoreCount.Value.ToString("000000"), Get<UILabel>("ScoreLabel").text);
        KillBoss();
        Frames(2);
        int score = ScoreManager.Instance.iScoreCount.Value;
        // The kill stores the score as both Score and BestScore. The result label shows it between
        // [ff0000] and [-], and the result time copies TimeLabel.
        Assert.True(score > 30000);
        Assert.Equal(score, PlayerPrefs.GetInt("Score"));
        Assert.Equal(score, PlayerPrefs.GetInt("BestScore"));
        Assert.Equal("[ff0000]" + score.ToString("000000") + "[-]", Get<UILabel>("ResultBestScore").text);
        Assert.Equal(Get<UILabel>("TimeLabel").text, Get<UILabel>("ResultTime").text);
    }

    [Fact]
    public void Death()
    {
        Start("MainPlay");
        Frames(2);
        Drag(24, 0);
        // Death stops touch play, turns off the ship's collider, slows time to 0.2 and zooms the
        // camera below size 4 until the player is removed.
        Assert.True(Until(() => Get<PlayerState>("Player").DontPlayMode));
        Frames(2);
        Assert.False(Get<TouchPanel_test>("_TouchPanel").playingGame);
        Assert.False(Get<BoxCollider2D>("_Player/Player").enabled);
        Assert.True(Get<PlayerScaleRotation>("_Player").enabled);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.True(Get<Camera>("_Main Camera").orthographicSize < 4f);
        Assert.True(Until(() => !Obj("_Player").activeSelf, 2000));
        Assert.Contains("Detonator: PlayerExplosion(Clone) explodes", Log);
        Assert.Contains("Handheld: the device vibrates", Log);
    }

    [Fact]
    public void Continue()
    {
        Start("Title");
        Frames(1);
        Do("click NormalMode");
        Die();
        Frames(61);
        Assert.Equal(0, At("ContinuePanel").y);
        Do("press ContinueButton");
        Frames(2);
        // With no revival stored, Continue tries a purchase that is not paid, so the player stays
        // inactive and the count stays 0.
        Assert.Contains("GoogleIAB: purchase of inapp_test_revival was not paid", Log);
        Assert.False(Obj("_Player").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("revival"));
        PlayerPrefs.SetInt("revival", 2);
        Do("press ContinueButton");
        Frames(2);
        // With 2 revivals, one is spent and the player returns at scale 1.38 with
        // PowerOverwhelming on.
        Assert.Equal(1, PlayerPrefs.GetInt("revival"));
        Assert.True(Obj("_Player").activeSelf);
        Assert.Equal(1.38f, Obj("_Player").transform.localScale.x);
        Assert.True(Get<PO>("PowerOverwhelming").enabled);
        // Splitting on the entry gives one more part than there are occurrences, so the count is
        // parts minus 1. For example, "aXbXc" split on X gives 3 parts for 2 occurrences.
        Assert.Equal(1, Log.Split("Detonator: Wave(Clone) explodes").Length - 1);
        Start("Title");
        Frames(1);
        Do("click RankingMode");
        // Ranking mode offers no continue: GameOverText slides in, and 360 frames later the game
        // is back at Title.
        Die();
        Frames(65);
        Assert.Equal(0, At("GameOverText").y);
        Assert.Equal("MainPlay", Application.loadedLevelName);
        Frames(360);
        Assert.Equal("Title", Application.loadedLevelName);
    }

    [Fact]
    public void Win()
    {
        Start("MainPlay");
        KillBoss();
        // Once PlayerWin takes over, the win sound plays, the player rises, the result slides in,
        // and the player is deactivated at the end.
        Assert.True(Until(() => Get<PlayerWin>("_Player").enabled, 1000));
        Frames(2);
        Assert.True(Get<AudioSource>("SoundManager/WinSound").enabled);
        float y = At("_Player").y;
        Frames(30);
        Assert.True(At("_Player").y > y);
        Frames(61);
        Assert.Equal(0, At("Result").y);
        Assert.True(Until(() => !Obj("_Player").activeSelf, 600));
    }

    [Fact]
    public void Effects()
    {
        Start("MainPlay");
        Frames(10);
        var core = Get<Renderer>("Core").material;
        var first = core.color;
        Frames(10);
        // The Core colour is read 10 frames apart, and both its red and its blue must change.
        Assert.NotEqual(first.r, core.color.r);
        Assert.NotEqual(first.b, core.color.b);
        Start("Showcase");
        var quad = Get<Renderer>("BlinkQuad").material;
        // The blink quad shows no texture for a moment, then a texture named Blink.
        Assert.True(Until(() => quad.mainTexture == null, 30));
        Frames(1);
        Assert.Equal("Blink", quad.mainTexture.name);
        Start("Title");
        Frames(1);
        Assert.Equal(24, Get<GUIText>("Version").fontSize);
    }
}
