/*
 * Runs the Airwing scripts in the frame loop: each test builds objects with the Scene helpers,
 * holds input axes or marks a prefab, advances time by frames or seconds, and then checks speeds,
 * positions, animations, spawned clouds and which level is active.
 */
using UnityEngine;
using Xunit;

// Airwing.
public class AirwingTests : Scene
{
    [Fact]
    public void BattyFliesWithCappedSpeedBrakesWhenReleasedAndTheGoalSwapsTheLevel()
    {
        var batty = Wire<AirwingPlayerScript>("AirwingBatty");
        Box(batty.gameObject, 0.5f, 0.5f, 0.5f);
        Input.SetAxis("Horizontal", 1f);
        Input.SetAxis("Vertical", -1f);
        Loop.RunSeconds(1);
        Assert.True(batty.BattyAnimation.animation.IsPlaying("Falling"));
        Assert.InRange(batty.SpeedX, 2.5f, 3f);
        Assert.InRange(batty.SpeedY, -3f, -2.5f);
        Assert.True(batty.transform.position.x > 2f && batty.transform.position.y < -2f);
        Assert.True(batty.transform.rotation.y > 0f);
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 0f);
        // Half a second after both axes return to zero, both speeds must be exactly zero, so
        // braking has to finish within that time.
        Loop.RunSeconds(0.5f);
        Assert.Equal(0f, batty.SpeedX);
        Assert.Equal(0f, batty.SpeedY);

        // The goal is placed at Batty's position so it overlaps Batty on the next frame. NewLevel
        // starts inactive, so seeing it active proves the goal made the swap.
        var goal = Wire<AWGoalScript>("AWGoal", batty.transform.position.x, batty.transform.position.y, 0);
        Box(goal.gameObject, 1, 1, 1, true);
        goal.NewLevel.active = false;
        Loop.Frame();
        Assert.False(goal.CurrentLevel.active);
        Assert.True(goal.NewLevel.active);
    }

    [Fact]
    public void CloudsSpawnEveryTwoSecondsDriftAndVanish()
    {
        var spawner = Wire<CloudSpawner>("CloudSpawner");
        var cloud = Add<Cloudscript>("Cloud");
        cloud.gameObject.prefab = true;
        spawner.CloudPrefab = cloud.gameObject;
        Loop.Frame();
        var first = GameObject.Find("Cloud");
        Assert.Equal(1f, first.transform.position.y);
        Loop.RunSeconds(1);
        Assert.InRange(first.transform.position.z, -8.2f, -7.8f);
        first.name = "First";
        // After the rename, Find returns null, so the prefab-marked template is not found, and any
        // later Cloud is a new spawn made just past the two-second mark.
        Assert.Null(GameObject.Find("Cloud"));
        Loop.RunSeconds(1.1f);
        Assert.NotNull(GameObject.Find("Cloud"));
        Loop.RunSeconds(28);
        Assert.True(first == null);
    }
}
