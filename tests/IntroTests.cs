/*
 * Checks the start-of-level screens. Two Jump presses step from the title to the info text to the
 * active player, Shift dismisses a hint, and C and Q show HUD frames only while held. HUD scripts
 * wired beside the title are checked for the pixel layout they hold after the first press.
 */
using UnityEngine;
using Xunit;

// Level intro and HUD frames.
public class IntroTests : Scene
{
    [Fact]
    public void JumpGoesFromTitleToInfoToPlayerWithTheFreeCamera()
    {
        var beginning = Wire<GameBeginning>("GameBeginning");
        beginning.Player.active = false;
        beginning.InfoText.active = false;
        var camera = Wire<CameraScript>("Camera");
        beginning.CameraObject = camera.gameObject;
        var intro = Wire<LevelIntroFrame>("IntroFrame");
        var hud = Wire<HUDFrameScript>("HUDFrame");
        var coins = Wire<JungleCoinScript>("JungleCoins");
        var banana = Wire<DissappearBannanascript>("Banana");

        Press("Jump");
        Assert.False(beginning.Title.active);
        Assert.True(beginning.InfoText.active);
        // After the first press the title inset x is -512, the HUD frame height is 768 and the
        // coin frame x is 0. The banana HUD is hidden and the banana script is removed.
        Assert.Equal(-512, beginning.Title.pixelInset.x);
        Assert.Equal(768, hud.Frame.pixelInset.height);
        Assert.Equal(0, coins.Frame.pixelInset.x);
        Assert.False(banana.BananaHUD.active);
        Assert.True(banana == null);
        // The second press shows the player, puts the camera in Mode 2 and hides GameBeginning.
        // The intro frame removes itself by 1.4 s.
        Press("Jump");
        Assert.False(beginning.InfoText.active);
        Assert.True(beginning.Player.active);
        Assert.Equal(2, camera.Mode);
        Assert.False(beginning.gameObject.active);
        Assert.True(intro != null);
        Loop.RunSeconds(1.4f);
        Assert.True(intro == null);
    }

    [Fact]
    public void ShiftDismissesTheTutorialHintForGood()
    {
        var hint = Add<FocusExplainOnceScript>("Hint");
        Loop.Frame();
        Assert.True(hint != null);
        Press(KeyCode.LeftShift);
        Assert.True(hint == null);
        // A new hint added after Shift removes itself on its first frame, so the dismissal
        // outlives the first instance.
        var next = Add<FocusExplainOnceScript>("Hint");
        Loop.Frame();
        Assert.True(next == null);
    }

    [Fact]
    public void FramesShowOnlyWhileTheirKeysAreHeld()
    {
        var frame = Wire<Framescript>("Frame");
        var noFocus = Wire<NoFocusScript>("NoFocus");
        Input.Hold(KeyCode.C);
        Loop.Frame();
        Assert.True(frame.Frame.active);
        Assert.False(noFocus.NoFrame3.active);
        Input.Release(KeyCode.C);
        Input.Hold(KeyCode.Q);
        Loop.Frame();
        Assert.False(frame.Frame.active);
        Assert.True(noFocus.NoFrame3.active);
    }
}
