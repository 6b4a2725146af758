/*
 * Drives the title screen with simulated input and frame stepping. Jump opens the book, horizontal
 * input turns pages, and Jump on an unlocked page starts a fade that loads that page's scene. Each
 * test builds a fresh TitleScreen in the constructor, and Settle waits out the page turn before
 * checks on the resting page. Progress is read from PlayerPrefs under "ClearedWorlds", which a
 * test sets and then expects P to reset.
 */
using UnityEngine;
using Xunit;

// The title book and world select.
public class TitleTests : Scene
{
    readonly TitleScreen title;

    public TitleTests() { title = new TitleScreen(); }

    /// <summary>
    /// Steps frames until BookMoving is false, then runs two more frames before returning.
    /// </summary>
    void Settle() { while (title.BookMoving) Loop.Frame(); Loop.Run(2); }

    [Fact]
    public void JumpOpensTheBookAndJumpOnPageOneLoadsSceneOneAfterTheFade()
    {
        Press("Jump");
        Assert.True(title.book.animation.IsPlaying("open"));
        Assert.True(title.arrows.active);
        Settle();
        Assert.True(title.pages[0].active);
        Assert.True(title.levels[0].Levelname.active);
        Press("Jump");
        Assert.True(title.fade.GetComponent<FadeScript>().sceneStarting);
        Assert.False(title.arrows.active);
        // The scene must not be loaded at 1.8 seconds but must be by 2.1 seconds, so the load
        // falls in that window after the fade starts.
        Loop.RunSeconds(1.8f);
        Assert.Equal(-1, Application.loadedLevel);
        Loop.RunSeconds(0.3f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PageTwoIsLockedUntilWorldOneIsClearedAndPResetsProgress()
    {
        Press("Jump");
        Settle();
        Input.SetAxis("Horizontal", 1f);
        Loop.Frame();
        Input.SetAxis("Horizontal", 0f);
        Settle();
        Assert.True(title.pages[1].active);
        // One held frame of right input turns exactly one page, so LevelCount goes from 1 to 2.
        Assert.Equal(2, title.start.LevelCount);
        Assert.False(title.levels[1].Levelname.active);
        Press("Jump");
        // With no worlds cleared, Jump on page two loads nothing, even three seconds later.
        Loop.RunSeconds(3f);
        Assert.Equal(-1, Application.loadedLevel);

        // Availability is only rechecked on call, so CheckLevelavailability must run after the
        // pref is set.
        PlayerPrefs.SetInt("ClearedWorlds", 2);
        title.levels[1].CheckLevelavailability();
        Assert.True(title.levels[1].Levelname.active);
        Assert.True(title.levels[1].Hakchen.active);
        Press("Jump");
        Loop.RunSeconds(2.1f);
        Assert.Equal(2, Application.loadedLevel);
        Press(KeyCode.P);
        Assert.Equal(0, PlayerPrefs.GetInt("ClearedWorlds"));
    }

    [Fact]
    public void TurningBackStopsAtPageOne()
    {
        Press("Jump");
        Settle();
        Input.SetAxis("Horizontal", -1f);
        Loop.Frame();
        // Left input on page one leaves LevelCount at 1 and never starts a turn.
        Assert.Equal(1, title.start.LevelCount);
        Assert.False(title.BookMoving);
    }
}
