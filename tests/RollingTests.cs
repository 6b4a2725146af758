/*
 * Tests the rolling level's player, bumpers and tubes on a floor. The player is tagged Player, has
 * a Rigidbody and a small box collider, and starts at x = -15, just above the ground's top at 0.5.
 * The constructor runs one frame so the scripts have started before any test drives input.
 */
using UnityEngine;
using Xunit;

// The rolling level.
public class RollingTests : Scene
{
    readonly SonicPlayer sonic;

    public RollingTests()
    {
        Floor();
        sonic = Wire<SonicPlayer>("Sonic", -15, 0.85f, 0);
        sonic.tag = "Player";
        Box(sonic.gameObject, 0.5f, 0.5f, 0.5f);
        sonic.gameObject.AddComponent<Rigidbody>();
        Loop.Frame();
    }

    [Fact]
    public void SonicSpeedsUpToFifteenAndJumpsBackToTheGround()
    {
        // The floor is widened to 400 so the run from x -15 past 0 at top speed stays on the
        // ground.
        GameObject.Find("Ground").GetComponent<BoxCollider>().size = new Vector3(400, 1, 40);
        Input.SetAxis("Horizontal", 1f);
        Loop.RunSeconds(1);
        // Holding right for one second gives about 12, and one more second reaches the cap of 15.
        Assert.InRange(sonic.Speed, 11.5f, 12.5f);
        Loop.RunSeconds(1);
        Assert.Equal(15f, sonic.Speed);
        Assert.True(sonic.transform.position.x > 0f);
        Assert.NotEqual(Quaternion.identity, sonic.SonicModel.rotation);
        // A one-frame jump press sets JumpPower to 4. Sonic is airborne above y 1 after 0.15
        // seconds and back on the ground a second later.
        Input.Hold("Jump");
        Loop.Frame();
        Input.Release("Jump");
        Assert.Equal(4f, sonic.JumpPower, 1);
        Loop.RunSeconds(0.15f);
        Assert.Equal(0, sonic.OnGround);
        Assert.True(sonic.transform.position.y > 1f);
        Loop.RunSeconds(1);
        Assert.Equal(1, sonic.OnGround);
        Assert.InRange(sonic.transform.position.y, 0.5f, 0.95f);
    }

    [Fact]
    public void ObstacleGroundSlowsSonicAndBumpersBounceHim()
    {
        // Tagging the ground as an obstacle slows him from 5 to about 3 within half a second.
        GameObject.Find("Ground").tag = "Obstacle";
        sonic.Speed = 5;
        Loop.RunSeconds(0.5f);
        Assert.InRange(sonic.Speed, 2.9f, 3.1f);
        // The bumper is placed 1.5 ahead of him at his height, so he rolls into it within half a
        // second.
        var bumper = Trigger<BumperScript>("Bumper", sonic.transform.position.x + 1.5f, 0.8f);
        Loop.RunSeconds(0.5f);
        Assert.True(bumper.BumpSound.isPlaying);
        Assert.True(sonic.JumpPower > 5f);
        Assert.True(sonic.transform.position.y > 1.5f);
    }

    [Fact]
    public void TubesFlySonicToTheirGoalAndLetGo()
    {
        // The entry tube overlaps Sonic at x -14.5, and its goal sits at the exit tube's position
        // (10, 6). The exit tube has Glied 1 and no next goal, so reaching it ends the flight.
        var entry = Trigger<RohrchensScript>("TubeIn", -14.5f, 0.8f);
        entry.NextGoal.position = new Vector3(10, 6, 0);
        var exit = Trigger<RohrchensScript>("TubeOut", 10, 6);
        exit.Glied = 1;
        exit.NextGoal = null;
        Loop.Frame();
        Assert.Equal(1, sonic.Mode);
        Assert.Same(entry.NextGoal, sonic.FlugGoal);
        Assert.True(entry.RohrSound.isPlaying);
        Loop.RunSeconds(1.5f);
        Assert.Equal(0, sonic.Mode);
        Assert.Equal(15f, sonic.Speed);
        Assert.True(sonic.JumpPower < 0);
        Assert.True(exit.RohrSound.isPlaying);
        Assert.True(sonic.transform.position.x > 9f);
    }
}
