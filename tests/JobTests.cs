// One test for each job in shared/JOBS.md, played as a player plays it: the example host's scenes, the
// engine stand-in's frame loop, and typed taps and keys in the scripts' 1024x768 layout.
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests run one after another because they share Engine's static lists, Input's and
/// Main_Menu's static fields and the PlayerPrefs file in the working folder.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Taps are in screen pixels of the 1024x768 layout; Wait is two seconds, or 100 frames of 0.02
    /// seconds, long enough for the main menu's buttons to settle at x 774.
    /// </summary>
    const string Wait = "wait 2", PlayTap = "tap 874 371", MusicTap = "tap 874 471", SoundTap = "tap 874 571", MoreTap = "tap 874 671";
    const string Day = "tap 300 400", Night = "tap 700 400", Back = "tap 70 660", Next = "tap 930 349", Previous = "tap 80 349";
    const string PlayMission = "tap 864 669", Level1 = "tap 117 359", Level2 = "tap 390 384", Level3 = "tap 445 599";

    // A fresh install, started from the main menu.
    static void Start(int width = 1024, int height = 768)
    {
        // DeleteAll drops both the cached values and the file, and Reset destroys every object,
        // including the one kept across loads, so no test sees another's settings or objects.
        PlayerPrefs.DeleteAll();
        Engine.Reset();
        // The size is set before Host.Start, whose single frame runs the scripts' Awake and Start.
        Screen.width = width;
        Screen.height = height;
        Host.Start();
    }

    static void Do(params string[] commands)
    {
        // Reports are cleared first, so Reported only sees lines from this call's commands.
        Engine.reports.Clear();
        foreach (var command in commands)
            Host.Command(command);
    }

    static void Go(params string[] commands)
    {
        Start();
        // Every played test starts with Wait, so taps land on the settled menu.
        Do(new[] { Wait }.Concat(commands).ToArray());
    }

    static bool Reported(string line) => Engine.reports.Contains(line);

    /// <summary>
    /// GUI.drawn holds only the last OnGUI pass; Last finds the latest element whose top-left
    /// corner is exactly at x, y, and throws, failing the test, when none is.
    /// </summary>
    static string At(float x, float y) => GUI.drawn.Last(d => d.rect.x == x && d.rect.y == y).name;

    /// <summary>
    /// These three reports are what a scene-loading button gives: an interstitial shown, the click
    /// sound, and the loading indicator.
    /// </summary>
    static void AssertClickAdAndLoader()
    {
        Assert.True(Reported("admob: ShowInterstitial"));
        Assert.True(Reported("Play button_Sound"));
        Assert.True(Reported("ActivityIndicator Large"));
    }

    [Fact]
    public void MainMenuOpensAndSlidesItsButtonsIn()
    {
        Start();
        Do("wait 0.1");
        Assert.True(Reported("admob: RequestInterstitial"));
        Assert.Equal(1, Main_Menu.missionNumber);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectMission"));
        Assert.Equal(4, Main_Menu.TOTALMISSIONS);
        Assert.Equal("logo", At(40, 70));
        // After a tenth of a second, five frames, the play button has left x 1123 but not yet
        // reached 775, while the music button still sits at 1124.
        Assert.InRange(GUI.drawn.Single(d => d.name == "playStyle").rect.x, 775, 1123);
        Assert.Equal("musicOnStyle", At(1124, 435));
        Do("wait 0.3");
        // Reports are cleared per Do, so this checks only the 0.1 to 0.4 second window; the next
        // call then sees the splash within the following 2.1 seconds.
        Assert.False(Reported("splash: StartAppShowSplash"));
        Do("wait 0.1", Wait);
        Assert.True(Reported("splash: StartAppShowSplash"));
        // Once settled, the four buttons' corners lie at x 774 with rows 100 pixels apart, and the
        // tap constants at x 874, y 371 to 671 fall inside them.
        Assert.Equal(new[] { "playStyle", "musicOnStyle", "soundOnStyle", "moreStyle" }, new[] { 335, 435, 535, 635 }.Select(y => At(774, y)));
    }

    [Fact]
    public void PlayLoadsTheModeChoice()
    {
        Go(PlayTap);
        Assert.Equal("selectMode", Engine.scene);
        AssertClickAdAndLoader();
    }

    [Fact]
    public void MusicTurnsOffAndOnOnceATap()
    {
        Go();
        // The query is lazy, so each assert below reads the sources' current state.
        var music = Sound.GetInstance().gameObject.components.OfType<AudioSource>();
        Assert.Contains(music, s => s.clip.name == "backGround_Music" && s.isPlaying);
        Do(MusicTap);
        // Music holds 1 when music is off and 0 when on.
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.DoesNotContain(music, s => s.clip.name == "backGround_Music" && s.isPlaying);
        Do(MusicTap);
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Contains(music, s => s.clip.name == "backGround_Music" && s.isPlaying && s.loop);
    }

    [Fact]
    public void SoundEffectsTurnOffEverywhereAndOnOnceATap()
    {
        Go(SoundTap);
        Assert.Equal(1, PlayerPrefs.GetInt("FX"));
        Assert.False(Reported("Play button_Sound"));
        // With FX at 1 the click stays silent in later scenes too; Back from the mode choice loads
        // "mission".
        Do(PlayTap, Back);
        Assert.Equal("mission", Engine.scene);
        Assert.False(Reported("Play button_Sound"));
        Do(Back, Wait, SoundTap);
        Assert.Equal(0, PlayerPrefs.GetInt("FX"));
        Assert.True(Reported("Play button_Sound"));
    }

    [Fact]
    public void MoreGamesOpensTheStorePage()
    {
        Go(MoreTap);
        Assert.True(Reported("Play button_Sound"));
        // The address comes through Application.OpenURL, which reports it.
        Assert.True(Reported("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer"));
    }

    [Fact]
    public void EscapeQuits()
    {
        Go("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void OneSoundManagerSurvivesSceneLoads()
    {
        Go();
        var sound = Sound.GetInstance();
        var sources = sound.gameObject.components.OfType<AudioSource>().ToList();
        Assert.True(sources[0].loop && sources[0].isPlaying);
        Assert.Equal("button_Sound", sources[1].clip.name);
        // Play, then two Backs return to the main menu, whose build adds another Sound object;
        // only one remains and the background music is not started again.
        Do(PlayTap, Back, Back);
        Assert.Equal("mainmenu", Engine.scene);
        Assert.Same(sound, Sound.GetInstance());
        Assert.Single(Engine.objects, g => g.name == "Sound");
        Assert.False(Reported("Play backGround_Music"));
        Assert.True(sources[0].isPlaying);
    }

    [Fact]
    public void DayOrNightIsChosen()
    {
        Go(PlayTap);
        // night is set to 1 first, so reading 0 after Day shows the tap wrote it.
        PlayerPrefs.SetInt("night", 1);
        Do(Day);
        Assert.Equal(("mission", 0), (Engine.scene, PlayerPrefs.GetInt("night")));
        Assert.True(Reported("admob: ShowInterstitial") && Reported("Play button_Sound"));
        // Go starts over, so the night choice is tested from a fresh install.
        Go(PlayTap, Night);
        Assert.Equal(("mission_N", 1), (Engine.scene, PlayerPrefs.GetInt("night")));
        Go(PlayTap, Back);
        Assert.Equal("mission", Engine.scene);
    }

    [Fact]
    public void MissionsAreBrowsedUpToComingSoon()
    {
        Go(PlayTap, Day);
        for (var m = 1; m <= 4; m++)
        {
            Assert.Equal(m, Main_Menu.missionNumber);
            // At mission m exactly one bird, bird m, is active.
            Assert.Equal(new[] { "bird" + m }, Engine.objects.Where(g => g.name.StartsWith("bird") && g.activeSelf).Select(g => g.name));
            Do(Next);
        }
        // A fifth Next raises missionNumber to 5, past the four missions: "Coming Soon !" shows,
        // the next and play buttons are not drawn and no bird is active.
        Do(Next);
        Assert.Equal(5, Main_Menu.missionNumber);
        Assert.Contains(GUI.drawn, d => d.name == "Coming Soon !");
        Assert.DoesNotContain(GUI.drawn, d => d.name == "next" || d.name == "playLevel");
        Assert.DoesNotContain(Engine.objects, g => g.name.StartsWith("bird") && g.activeSelf);
        Do(Previous);
        Assert.Equal(4, Main_Menu.missionNumber);
    }

    [Fact]
    public void MissionIsPlayedOrLeft()
    {
        Go(PlayTap, Day, Next, PlayMission);
        // One Next moves to mission 2, so playing it loads Level2 and stores 2.
        Assert.Equal(("Level2", 2), (Engine.scene, PlayerPrefs.GetInt("SelectMission")));
        AssertClickAdAndLoader();
        Go(PlayTap, Day, Back);
        Assert.Equal("mainmenu", Engine.scene);
    }

    [Fact]
    public void LevelMapOpensLevelsByTheirModesKeys()
    {
        Go(PlayTap, Day, PlayMission);
        // A fresh install draws level 1 unlocked and level 2 locked.
        Assert.Equal(("unlockLevel1", "lockLevel"), (At(72, 310), At(345, 335)));
        // The night key does not unlock level 2 in day mode, so the tap on it loads nothing and
        // SelectLevel stays 0.
        PlayerPrefs.SetInt("Level_1_2N", 1);
        Do(Level2);
        Assert.Equal(("Level1", 0), (Engine.scene, PlayerPrefs.GetInt("SelectLevel")));
        Assert.Equal("lockLevel", At(345, 335));
        PlayerPrefs.SetInt("Level_1_2", 1);
        // One 0.02 second wait runs one frame, so OnGUI redraws with the new keys.
        Do("wait 0.02");
        Assert.Equal("unlockLevel2", At(345, 335));
        PlayerPrefs.SetInt("night", 1);
        PlayerPrefs.SetInt("Level_1_3", 1);
        Do("wait 0.02");
        // In night mode level 2 reads Level_1_2N, set above, and level 3 reads a night key that
        // was never set, so Level_1_3 leaves it locked.
        Assert.Equal(("unlockLevel2", "lockLevel"), (At(345, 335), At(400, 550)));
    }

    [Fact]
    public void LevelIsPickedOrLeftByMode()
    {
        Go(PlayTap, Day, PlayMission);
        PlayerPrefs.SetInt("Level_1_3", 1);
        Do(Level3);
        Assert.Equal(("Game", 3), (Engine.scene, PlayerPrefs.GetInt("SelectLevel")));
        AssertClickAdAndLoader();
        // Back from the level map returns to the day or night mission scene, matching the chosen
        // mode.
        Go(PlayTap, Day, PlayMission, Back);
        Assert.Equal("mission", Engine.scene);
        Go(PlayTap, Night, PlayMission, Back);
        Assert.Equal("mission_N", Engine.scene);
    }

    [Fact]
    public void SetPreferncesResetsTheDayKeysOnly()
    {
        Go(PlayTap, Day, PlayMission);
        // Every day key is set to 1 first, so the zeros after SetPrefernces show it reset them,
        // while the night key Level_3_5N keeps its 1.
        for (var m = 0; m < 8; m++)
            for (var l = 1; l <= 8; l++)
                PlayerPrefs.SetInt("Level_" + m + "_" + l, 1);
        PlayerPrefs.SetInt("Level_3_5N", 1);
        GameObject.Find("LevelSelection").SendMessage("SetPrefernces");
        for (var m = 0; m < 8; m++)
            for (var l = 1; l <= 8; l++)
                Assert.Equal(0, PlayerPrefs.GetInt("Level_" + m + "_" + l));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_3_5N"));
    }

    [Fact]
    public void GameSceneShowsOnlyTheSelectedMissionAndLevel()
    {
        Go(PlayTap, Night, Next, PlayMission, Level1);
        Assert.Equal("Game_N", Engine.scene);
        var handler = (Level_Handler)Object.FindObjectOfType(typeof(Level_Handler));
        var all = handler.Mission.Concat(handler.Level_Mission_01).Concat(handler.Level_Mission_02).Concat(handler.Level_Mission_03).Concat(handler.Level_Mission_04);
        // Night, mission 2, level 1 leaves only Mission2 and Mission2_Level1 active; the levels of
        // hidden missions are inactive through their parents.
        Assert.Equal(new[] { "Mission2", "Mission2_Level1" }, all.Where(g => g.activeInHierarchy).Select(g => g.name));
        Assert.True(Reported("Mission 2"));
    }

    [Fact]
    public void CameraTurnsAboutYEachFrameByAGrowingAngle()
    {
        Go();
        var camera = (cameraMovement)Object.FindObjectOfType(typeof(cameraMovement));
        var y = new float[4];
        // Angles are sampled on four consecutive frames; each frame's turn exceeds the last by
        // speed times deltaTime, so the turn grows steadily.
        for (var frame = 0; frame < 4; frame++)
        {
            y[frame] = camera.transform.eulerAngles.y;
            Do("wait 0.02");
        }
        var step = camera.speed * Time.deltaTime;
        Assert.True(y[1] - y[0] > 1);
        Assert.Equal(step, (y[2] - y[1]) - (y[1] - y[0]), 3);
        Assert.Equal(step, (y[3] - y[2]) - (y[2] - y[1]), 3);
    }

    [Fact]
    public void MobileButtonsTurnOnMultiTouch()
    {
        // Input's flag is static and outlives a test, so it is cleared first to show the game
        // scene sets it.
        Input.multiTouchEnabled = false;
        Go(PlayTap, Day, PlayMission, Level1);
        Assert.Equal("Game", Engine.scene);
        Assert.True(Input.multiTouchEnabled);
    }

    [Fact]
    public void TapLandsOnTheScaledButton()
    {
        // On a 1280x720 screen the buttons are drawn through GUI.matrix, so the 1024x768 play tap
        // at x 874 misses and the menu stays, while a tap at 1000, 340 lands on the moved play
        // button.
        Start(1280, 720);
        Do(Wait, PlayTap);
        Assert.Equal("mainmenu", Engine.scene);
        Do("tap 1000 340");
        Assert.Equal("selectMode", Engine.scene);
    }
}
