/*
 * Exercises the blowpipe section. The constructor gives Batty a following camera and places the
 * blowpipe, inactive, at y 20 with a goal of two and a hidden prize. It also sets the Kiwi
 * bubble's goal text and gives the blowpipe a dart prefab tagged Pfeil. Tests reach first-person
 * play through the tube, through a squid target or by activating the blowpipe directly, then fire
 * and check which of Batty and the blowpipe are active and which camera mode is set.
 */
using UnityEngine;
using Xunit;

// The blowpipe.
public class BlowpipeTests : Scene
{
    readonly PlayerScript player;
    readonly CameraScript camera;
    readonly FPSSpuckrohrScript blowpipe;

    public BlowpipeTests()
    {
        player = Batty();
        camera = Follow(player);
        blowpipe = Wire<FPSSpuckrohrScript>("FPSSpuckrohr", 0, 20, 0);
        blowpipe.CameraObject = camera.gameObject;
        blowpipe.Player = player.gameObject;
        blowpipe.LevelGoal = 2;
        blowpipe.Prize.active = false;
        Wire<TalkbubbleScript>(blowpipe.KiwiTextBubble).GoalText = "You did it";
        var dart = Add<Souckrohrpfeil>("Dart");
        dart.tag = "Pfeil";
        Box(dart.gameObject, 0.2f, 0.2f, 0.2f, true);
        dart.gameObject.prefab = true;
        blowpipe.Pfeil = dart.gameObject;
        blowpipe.active = false;
        camera.FPSSpuckrohr = blowpipe.gameObject;
    }

    T Target<T>(string name, float x) where T : Component, new()
    {
        // Targets sit at y 25, five units above the blowpipe.
        var target = Wire<T>(name, x, 25, 0);
        Box(target.gameObject, 1, 1, 1);
        return target;
    }

    [Fact]
    public void TheTubeHandsOverToTheBlowpipeWhoseShotsPopBalloonsUpToTheGoal()
    {
        var tube = Wire<Spuckrohr>("Tube", 2, 1, 0);
        Box(tube.gameObject, 1, 1, 1, true);
        tube.CameraObject = camera.gameObject;
        tube.Player = player.gameObject;
        // One frame runs first, and then Batty moves onto the tube for the next frame.
        Loop.Frame();
        player.transform.position = tube.transform.position;
        Loop.Frame();
        Assert.Equal(4, camera.Mode);
        Assert.Equal(0, player.Mode);
        // The tube puts Batty 0.4 above its own centre at (2, 1, 0) and then destroys itself.
        Assert.Equal(new Vector3(2, 1.4f, 0), player.transform.position);
        Assert.True(tube == null);
        Loop.RunSeconds(1.8f);
        Assert.True(blowpipe.gameObject.active);
        Assert.False(player.gameObject.active);

        var first = Target<EvilBalloonScript>("Balloon", 0);
        var second = Target<Terminatorscript>("Terminator", 0);
        first.FPSSpuckRohrObject = second.FPSSpuckRohrObject = blowpipe.gameObject;
        // The Terminator is moved to y 28. One second after Jump it is gone; then the prize shows,
        // the blowpipe is hidden, camera mode 5 is set with 2 saved, and Kiwi gets the goal text.
        second.transform.position = new Vector3(0, 28, 0);
        Press("Fire1");
        Loop.RunSeconds(0.6f);
        Assert.True(first == null);
        Assert.Equal(1, blowpipe.KilledBalloons);
        Press("Jump");
        Loop.RunSeconds(1);
        Assert.True(second == null);
        Assert.True(blowpipe.Prize.active);
        Assert.False(blowpipe.gameObject.active);
        Assert.Equal(5, camera.Mode);
        Assert.Equal(2, camera.SavedMode);
        var kiwi = blowpipe.KiwiTextBubble.GetComponent<TalkbubbleScript>();
        Assert.Equal(2, kiwi.Mode);
        Assert.Equal("You did it", kiwi.FinalTextInput);
    }

    [Fact]
    public void NoShotIsFiredWhilePausedAndDartsStopAtWalls()
    {
        blowpipe.active = true;
        Time.timeScale = 0;
        Press("Fire1");
        Assert.Null(GameObject.Find("Dart"));
        // Time scale is restored at once, since timeScale is static and a paused clock would stall
        // the steps that follow.
        Time.timeScale = 1;
        // A Wand wall three units above the blowpipe removes the dart within 0.3 s.
        var wall = Make("Wall", 0, 23, 0);
        wall.tag = "Wand";
        Box(wall, 1, 1, 1);
        Press("Fire1");
        Assert.NotNull(GameObject.Find("Dart"));
        Loop.RunSeconds(0.3f);
        Assert.Null(GameObject.Find("Dart"));
    }

    [Fact]
    public void PoppingTheSquidFreesItsBalloonAndHandsBackAfterTwoSeconds()
    {
        blowpipe.active = true;
        var squid = Target<Squidpop>("SquidTrigger", 0);
        squid.BalloonObject.active = false;
        squid.CameraObject = camera.gameObject;
        squid.Player = player.gameObject;
        squid.FPSSpuckRohrObject = blowpipe.gameObject;
        // Batty inactive and camera mode 4 stand for the state the tube would leave.
        player.active = false;
        camera.Mode = 4;
        Press("Fire1");
        Loop.RunSeconds(0.6f);
        Assert.True(squid.BalloonObject.active);
        Assert.True(squid.Squid == null);
        Assert.Equal(1, squid.Mode);
        Loop.RunSeconds(2);
        Assert.Equal(1, camera.Mode);
        Assert.True(player.gameObject.active);
        Assert.False(blowpipe.gameObject.active);
        Assert.True(squid == null);
    }

    [Fact]
    public void TheFirstPersonControlTurnsWithHorizontalAndWalksWithVertical()
    {
        // The walker starts high up at y 50, away from the ground. Thirty frames of Horizontal
        // turn it to face +x, and then one second of Vertical moves it about three units along x.
        var walker = Add<CharacterController>("FPS", 0, 50, 0).gameObject.AddComponent<FPSControlScriptchens>();
        Input.SetAxis("Horizontal", 1f);
        Loop.Run(30);
        Assert.True(Vector3.Distance(walker.transform.forward, Vector3.right) < 0.01f);
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 1f);
        Loop.RunSeconds(1);
        Assert.InRange(walker.transform.position.x, 2.9f, 3.1f);
    }
}
