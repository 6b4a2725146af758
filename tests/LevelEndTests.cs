/*
 * Checks the level-end trigger, the perfect-frame slow motion and the escape-key pause by reading
 * Time.timeScale, Application.loadedLevel and PlayerPrefs after stepping frames. The player waits
 * far below at y = -20, and Arrive teleports it onto the trigger at the origin for one frame.
 */
using UnityEngine;
using Xunit;

// Level end, slow motion and pause.
public class LevelEndTests : Scene
{
    readonly GameObject player;

    public LevelEndTests()
    {
        player = Make("Player", 0, -20, 0);
        player.tag = "Player";
        Box(player, 1, 1, 1);
    }

    void Arrive() { player.transform.position = Vector3.zero; Loop.Frame(); }

    /// <summary>
    /// Each row gives the level, the stored cleared worlds, the expected saved value and the
    /// expected scene. Level 2 over 1 saves 2 and loads scene 4, while level 1 over 2 keeps 2, so
    /// the stored count never drops.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 1, 0)]
    [InlineData(2, 1, 2, 4)]
    [InlineData(1, 2, 2, 0)]
    public void ClearingALevelSavesClearedWorldsOnlyUpwardAndLoadsTheNextScene(int level, int cleared, int saved, int scene)
    {
        PlayerPrefs.SetInt("ClearedWorlds", cleared);
        var end = Trigger<LevelGeschafft>("LevelEnd", 0, 0);
        end.Level = level;
        end.EndLogo.active = false;
        Arrive();
        Assert.Equal(0.2f, Time.timeScale);
        Assert.True(end.EndLogo.active);
        // After 7.4 seconds no scene has loaded yet (-1), and 0.2 seconds more crosses the load
        // point.
        Loop.RunSeconds(7.4f);
        Assert.Equal(-1, Application.loadedLevel);
        Loop.RunSeconds(0.2f);
        Assert.Equal(scene, Application.loadedLevel);
        Assert.Equal(saved, PlayerPrefs.GetInt("ClearedWorlds"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(end.EndLogo.active);
    }

    [Fact]
    public void EscapePausesAndResumesButNotDuringSlowMotion()
    {
        var pause = Wire<PauseScript>("Pause");
        pause.PauseText.active = false;
        Press(KeyCode.Escape);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pause.PauseText.active && pause.PauseSound.isPlaying);
        Press(KeyCode.Escape);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(pause.PauseText.active);

        var perfect = Trigger<PerfectFrame>("PerfectFrame", 0, 0);
        perfect.Logo.active = false;
        Arrive();
        Assert.True(perfect.Logo.active);
        // Escape during the perfect-frame slow motion leaves the scale at 0.2 and shows no pause
        // text.
        Press(KeyCode.Escape);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.False(pause.PauseText.active);
        Loop.RunSeconds(5.1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(perfect.Logo.active);
        Assert.Equal(2, perfect.Mode);
    }

    [Fact]
    public void TheDemoEndShowsTheEndScreen()
    {
        var end = Trigger<AlphademoEnd>("DemoEnd", 0, 0);
        end.Player = player;
        end.Endscreen.active = false;
        Arrive();
        // The player is deactivated and the trigger removes itself in the same frame.
        Assert.False(player.active);
        Assert.True(end.Endscreen.active && end == null);
    }
}
