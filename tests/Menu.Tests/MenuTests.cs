/*
 * Drives Menu through MenuHost as a user would, one typed line of 30 frames at a time, then checks
 * the names Shown reports, the saved PlayerPrefs, the quality level, the quit flag, and whether
 * the Click clip was played, which is read from captured console output. Each test gets a new
 * instance, so the constructor resets saved data and both flags and then reloads the scene, and
 * every test begins at a fresh first-launch top menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The menu's flags, the stand-in engine and the host share static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// Each constant lists names in the order MenuHost adds objects to the scene, because Shown
    /// joins names in that order.
    /// </summary>
    const string TopMenu = "Start_Game Options Exit";
    const string Areas = "Exit_AREA AREA_screen AREA_1 AREA_2 AREA_3 AREA_4 AREA_5 AREA_6";
    /// <summary>
    /// A fresh save shows all five lock icons, since first launch stores every AREAn_LOCK as 1.
    /// </summary>
    const string Picker = Areas + " AREA_2_LOCK AREA_3_LOCK AREA_4_LOCK AREA_5_LOCK AREA_6_LOCK";
    const string Settings = "Options Exit Settings_screen perfomance Settings_verylow Settings_low Settings_medium Settings_high Settings_veryhigh Settings_fantastic";
    StringWriter output = new StringWriter();

    public MenuTests()
    {
        // Saved data and flags are cleared before LoadScene, so Start sees a first launch.
        PlayerPrefs.DeleteAll();
        proverkaGRUZ.SEASON_OPEN = 0;
        proverkaGRUZ.MONEY_ADD = 0;
        // Output is redirected before LoadScene, so whatever Start prints is captured as well.
        Console.SetOut(output);
        MenuHost.LoadScene();
    }

    // Types one line into the host, as a user would, and tells whether it played the Click clip.
    bool Type(string line)
    {
        // Clearing first means Contains only sees output from this line's frames, not from earlier
        // clicks.
        output.GetStringBuilder().Clear();
        MenuHost.RunLine(line);
        return output.ToString().Contains("AudioSource.PlayClipAtPoint Click");
    }

    [Fact]
    public void LaunchOpensTopMenuAndSavesFirstLaunchValues()
    {
        // Example of the expected values: AREA3_LEVEL1 is 0, AREA3_LEVEL4 is 1 and AREA3_LOCK is
        // 1; area 1 has no lock key.
        var expected = new Dictionary<string, int> { ["DATA3"] = 1, ["Money"] = 0 };
        for (int n = 1; n <= 6; n++)
        {
            for (int level = 1; level <= 6; level++)
                expected["AREA" + n + "_LEVEL" + level] = level == 1 ? 0 : 1;
            if (n > 1)
                expected["AREA" + n + "_LOCK"] = 1;
        }
        // Every key except DATA3 is seeded with 7, so the asserts prove Start overwrites them
        // while DATA3 is missing.
        PlayerPrefs.DeleteAll();
        foreach (var key in expected.Keys)
            if (key != "DATA3")
                PlayerPrefs.SetInt(key, 7);
        // Stale selections, quality and sleep timeout are set so the asserts show that Start
        // resets them.
        Menu.OPTIONS_SELECT = Menu.AREA_SELECT = Menu.LEVELS_SELECT = 1;
        QualitySettings.currentLevel = QualityLevel.Fastest;
        Screen.sleepTimeout = 0;

        MenuHost.LoadScene();
        Type("");

        Assert.Equal(TopMenu, MenuHost.Shown());
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Menu.OPTIONS_SELECT, Menu.AREA_SELECT, Menu.LEVELS_SELECT });
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
        foreach (var pair in expected)
            Assert.Equal(pair.Value, PlayerPrefs.GetInt(pair.Key));
    }

    [Fact]
    public void LaterLaunchKeepsSavedProgressAndQuality()
    {
        // The constructor's launch has already stored DATA3, so the reload below must keep these
        // edits.
        PlayerPrefs.SetInt("AREA2_LOCK", 0);
        PlayerPrefs.SetInt("Money", 40);
        Type("Options");
        // Fast must survive the reload rather than be reset to Beautiful.
        Type("Settings_low");

        MenuHost.LoadScene();

        Assert.Equal(0, PlayerPrefs.GetInt("AREA2_LOCK"));
        Assert.Equal(40, PlayerPrefs.GetInt("Money"));
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
    }

    [Fact]
    public void StartGameOpensAreaPicker()
    {
        Assert.True(Type("Start_Game"));
        Assert.Equal(Picker, MenuHost.Shown());
    }

    [Fact]
    public void Area1OpensLevelScreen1()
    {
        Type("Start_Game");
        Assert.True(Type("AREA_1"));
        Assert.Equal("LEVELS_screen1 COINS1 LEVEL_1 LEVEL_2 LEVEL_3 LEVEL_4 LEVEL_5 LEVEL_6 Exit_LEVELS", MenuHost.Shown());
    }

    [Fact]
    public void LockedAreaIsRefusedAndUnlockedOneOpensItsLevelScreen()
    {
        Type("Start_Game");
        for (int n = 2; n <= 6; n++)
        {
            string picker = MenuHost.Shown();
            // A locked area gives no click sound and leaves the picker unchanged.
            Assert.False(Type("AREA_" + n));
            Assert.Equal(picker, MenuHost.Shown());

            PlayerPrefs.SetInt("AREA" + n + "_LOCK", 0);
            Assert.True(Type("AREA_" + n));
            string levels = "";
            // Area n owns levels 6n-5 through 6n; for example, n = 3 gives LEVEL_13 to LEVEL_18.
            for (int level = 6 * n - 5; level <= 6 * n; level++)
                levels += " LEVEL_" + level;
            Assert.Equal("LEVELS_screen" + n + " COINS" + n + levels + " Exit_LEVELS", MenuHost.Shown());

            Assert.True(Type("Exit_LEVELS"));
            // StartsWith is used because the lock icons of later, still locked areas follow.
            Assert.StartsWith(Areas, MenuHost.Shown());
        }
    }

    [Fact]
    public void LockIconsFollowTheirLockKeys()
    {
        for (int n = 2; n <= 6; n++)
            PlayerPrefs.SetInt("AREA" + n + "_LOCK", n % 2);
        Type("Start_Game");
        Assert.Equal(Areas + " AREA_3_LOCK AREA_5_LOCK", MenuHost.Shown());

        for (int n = 2; n <= 6; n++)
            PlayerPrefs.SetInt("AREA" + n + "_LOCK", (n + 1) % 2);
        // An empty line clicks nothing, so the icons change only because they follow their keys on
        // each frame.
        Type("");
        Assert.Equal(Areas + " AREA_2_LOCK AREA_4_LOCK AREA_6_LOCK", MenuHost.Shown());
    }

    [Fact]
    public void ExitLevelsReturnsToAreaPicker()
    {
        Type("Start_Game");
        Type("AREA_1");
        Assert.True(Type("Exit_LEVELS"));
        Assert.Equal(Picker, MenuHost.Shown());
    }

    [Fact]
    public void ExitAreaReturnsToTopMenu()
    {
        Type("Start_Game");
        Assert.True(Type("Exit_AREA"));
        Assert.Equal(TopMenu, MenuHost.Shown());
    }

    [Fact]
    public void OptionsShowPresetsAndEachSetsItsQuality()
    {
        var presets = new[] {
            ("Settings_verylow", QualityLevel.Fastest), ("Settings_low", QualityLevel.Fast),
            ("Settings_medium", QualityLevel.Simple), ("Settings_high", QualityLevel.Good),
            ("Settings_veryhigh", QualityLevel.Beautiful), ("Settings_fantastic", QualityLevel.Fantastic) };
        foreach (var (button, level) in presets)
        {
            Assert.True(Type("Options"));
            Assert.Equal(Settings, MenuHost.Shown());
            Assert.True(Type(button));
            Assert.Equal(level, QualitySettings.currentLevel);
            // Each preset returns to the top menu, so the next loop iteration reopens Options.
            Assert.Equal(TopMenu, MenuHost.Shown());
        }
    }

    [Fact]
    public void ExitWithOptionsOpenGoesBackWithoutQuitting()
    {
        Type("Options");
        // With Options open, Exit acts as a back button.
        Assert.True(Type("Exit"));
        Assert.False(MenuHost.quit);
        Assert.Equal(TopMenu, MenuHost.Shown());
    }

    [Fact]
    public void ExitOnTopMenuQuits()
    {
        Assert.True(Type("Exit"));
        Assert.Contains("Application.Quit", output.ToString());
        Assert.True(MenuHost.quit);
    }

    [Fact]
    public void NonzeroGateFlagBlocksStartGameAndOptions()
    {
        proverkaGRUZ.SEASON_OPEN = 1;
        Assert.False(Type("Start_Game"));
        Assert.False(Type("Options"));
        Assert.Equal(TopMenu, MenuHost.Shown());

        // SEASON_OPEN is reset so that MONEY_ADD alone is shown to block both buttons.
        proverkaGRUZ.SEASON_OPEN = 0;
        proverkaGRUZ.MONEY_ADD = 1;
        Assert.False(Type("Start_Game"));
        Assert.False(Type("Options"));
        Assert.Equal(TopMenu, MenuHost.Shown());
    }
}
