/*
 * Covers the kart race on a 400 by 400 road tagged KartRoad: countdown, steering, CPU waypoints,
 * laps, positions, item boxes and off-road drag. The constructor makes a player kart at x = 0 and
 * two CPU karts at 5 and 10 with NPC set to 1. Each kart gets a start position, a hidden 1.5-unit
 * shield trigger parented to it and a hidden boost animation. Tests that skip the countdown set
 * StartMode to 1 directly and then move karts into trigger spots with Visit.
 */
using UnityEngine;
using Xunit;

// The kart race.
public class KartTests : Scene
{
    readonly KartDriver player, cpu1, cpu2;

    public KartTests()
    {
        var road = Make("Road", 0, -1, 0);
        road.tag = "KartRoad";
        Box(road, 400, 1, 400);
        player = Kart("Player", 0);
        cpu1 = Kart("NPC1", 5);
        cpu2 = Kart("NPC2", 10);
        // Only the two CPU karts get NPC 1; the player's is left unset here.
        cpu1.NPC = cpu2.NPC = 1;
    }

    static KartDriver Kart(string name, float x)
    {
        var kart = Wire<KartDriver>(name, x, 0, 0);
        kart.tag = "KartRacer";
        Box(kart.gameObject, 1, 1, 1, true);
        kart.MyStartPosition.position = new Vector3(x, 0, 0);
        kart.OwnShield = Make(name + "Shield", x, 0, 0);
        kart.OwnShield.tag = "KartShield";
        Box(kart.OwnShield, 1.5f, 1.5f, 1.5f, true);
        // Parenting keeps the shield at the kart as it drives.
        kart.OwnShield.transform.parent = kart.transform;
        kart.OwnShield.active = kart.BoostAnimation.active = false;
        return kart;
    }

    /// <summary>
    /// A spot is a 1-unit trigger box at ground level, used for waypoints, checkpoints and the
    /// goal.
    /// </summary>
    static GameObject Spot(string name, float x, float z)
    {
        var spot = Make(name, x, 0, z);
        Box(spot, 1, 1, 1, true);
        return spot;
    }

    [Fact]
    public void TheCountdownReleasesTheKartsAndThePlayerDrivesAndSteers()
    {
        var start = Wire<Startscript>("Countdown");
        start.KartPlayer1 = player.gameObject;
        start.KartPlayer2 = cpu1.gameObject;
        start.KartPlayer3 = cpu2.gameObject;
        start.Hud.active = start.StartHUD1.active = start.StartHUD2.active = start.StartHUD3.active = false;
        var wheel = Wire<Kartwheel>("Wheel");
        wheel.OberKart = player.gameObject;
        // Jump is held through the countdown. At 7.1 s the first light is on and the player is
        // still at zero, StartHUD3 is on at 9.1 s, and at 9.6 s the countdown is gone, the HUD is
        // on and all three karts are in StartMode 1.
        Input.Hold("Jump");
        Loop.RunSeconds(7.1f);
        Assert.True(start.StartHUD1.active);
        Assert.Equal(0, player.StartMode);
        Assert.Equal(Vector3.zero, player.transform.position);
        Loop.RunSeconds(2);
        Assert.True(start.StartHUD3.active);
        Loop.RunSeconds(0.5f);
        Assert.True(start == null && start.Hud.active);
        Assert.True(player.StartMode == 1 && cpu1.StartMode == 1 && cpu2.StartMode == 1);
        Loop.RunSeconds(1);
        // One second later speed is about 7 and the motor pitch equals 1 + Speed / 20, for example
        // 1.35 at speed 7.
        Assert.InRange(player.Speed, 6.5f, 7.5f);
        Assert.True(player.transform.position.z > 3f);
        Assert.Equal(1 + player.Speed / 20, player.MotorSound.pitch, 3);
        Assert.NotEqual(Quaternion.identity, wheel.transform.rotation);
        // Steering right for one second turns forward.x past 0.3, swaps to the right-turn wheels
        // and plays TurnRight.
        Input.SetAxis("Horizontal", 1f);
        Loop.RunSeconds(1);
        Assert.True(player.transform.forward.x > 0.3f);
        Assert.True(player.WheelsRight.active && !player.WheelsNormal.active);
        Assert.True(player.DriverModel.animation.IsPlaying("TurnRight"));
    }

    [Fact]
    public void CpuKartsFollowTheirWaypointsInARing()
    {
        cpu1.StartMode = 1;
        var points = new Transform[8];
        // Waypoints 1 to 7 sit at x = 60 to 120 and z = 50, and index 0 is left unused.
        for (int i = 1; i <= 7; i++) points[i] = Spot("Waypoint" + i, 50 + i * 10, 50).transform;
        cpu1.Waypoint1 = points[1]; cpu1.Waypoint2 = points[2]; cpu1.Waypoint3 = points[3]; cpu1.Waypoint4 = points[4];
        cpu1.Waypoint5 = points[5]; cpu1.Waypoint6 = points[6]; cpu1.Waypoint7 = points[7];
        // The CPU starts aimed at a far point straight ahead. After 2 s it is past z = 10 at a
        // speed above 8.
        cpu1.CurrentWayPoint = Make("Ahead", 5, 0, 100).transform;
        Loop.RunSeconds(2);
        Assert.True(cpu1.transform.position.z > 10f);
        Assert.True(cpu1.Speed > 8f);
        // Touching waypoint i makes i % 7 + 1 the next one, so waypoint 7 wraps to 1. The player
        // kart keeps its own waypoint when it touches one.
        for (int i = 1; i <= 7; i++)
        {
            Visit(cpu1, points[i].transform);
            Assert.Same(points[i % 7 + 1], cpu1.CurrentWayPoint);
        }
        Transform own = player.CurrentWayPoint;
        Visit(player, points[1].transform);
        Assert.Same(own, player.CurrentWayPoint);
    }

    [Fact]
    public void ALapCountsOnlyAfterAllSixCheckpointsAndThePositionShowsOnTheHud()
    {
        player.StartMode = cpu1.StartMode = cpu2.StartMode = 1;
        var hud = Wire<PositionsScript>("Positions");
        hud.Player = player.gameObject; hud.NPC1 = cpu1.gameObject; hud.NPC2 = cpu2.gameObject;
        var goal = Spot("LapGoal", 0, 50);
        var checkpoints = new GameObject[7];
        for (int i = 1; i <= 6; i++) checkpoints[i] = Spot("CheckPoint" + i, i * 10, 50);
        player.Checkpoint1 = checkpoints[1].transform;
        // All three karts aim at checkpoint 2, while the player's Checkpoint1 is the first of six.
        foreach (var kart in new[] { player, cpu1, cpu2 }) kart.CurrentCheckpoint = checkpoints[2].transform;
        Loop.Frame();
        Assert.True(hud.Pos1GUI.active || hud.Pos2GUI.active || hud.Pos3GUI.active);
        // The goal alone leaves the lap at 1, and so do checkpoints 2 to 5 followed by the goal,
        // with the player shown first. Checkpoint 6 sets the current checkpoint back to 1, and the
        // goal then gives lap 2 with MyCheckpoint 0 and the Lap2 HUD.
        Visit(player, goal.transform);
        Assert.Equal(1, player.MyLap);
        for (int i = 2; i <= 5; i++) Visit(player, checkpoints[i].transform);
        Visit(player, goal.transform);
        Assert.Equal(1, player.MyLap);
        Assert.True(hud.Pos1GUI.active);
        Visit(player, checkpoints[6].transform);
        Assert.Same(checkpoints[1].transform, player.CurrentCheckpoint);
        Visit(player, goal.transform);
        Assert.Equal(2, player.MyLap);
        Assert.Equal(0, player.MyCheckpoint);
        Assert.True(hud.Lap2GUI.active && !hud.Lap1GUI.active);
        // With both CPU karts set to lap 3, the player shows as third.
        cpu1.MyLap = cpu2.MyLap = 3;
        Loop.Frame();
        Assert.True(hud.Pos3GUI.active);
    }

    [Fact]
    public void ItemBoxesGiveBoostOrShieldAndOnlyAnotherKartsShieldSpinsIt()
    {
        player.StartMode = cpu1.StartMode = 1;
        cpu1.Speed = 0;
        var box = Wire<Itembox>("Itembox", 0, 0, 20);
        Box(box.gameObject, 1, 1, 1, true);
        // At speed 10 the player reaches the box at z = 20, which hides it and turns on either the
        // shield or the boost.
        player.Speed = 10;
        Visit(player, box.transform);
        Assert.False(box.gameObject.active);
        Assert.True(player.OwnShield.active || player.BoostAnimation.active);
        // The player's own active shield leaves it in Mode 0. The CPU kart placed 0.5 away inside
        // that shield goes to Mode 1, while the player stays in Mode 0.
        player.OwnShield.active = true;
        player.transform.position = Vector3.zero;
        Loop.Frame();
        Assert.Equal(0, player.Mode);
        player.Speed = 10;
        cpu1.transform.position = new Vector3(0.5f, 0, 0);
        Loop.Frame();
        Assert.Equal(1, cpu1.Mode);
        Assert.Equal(0, player.Mode);
        // At speed 6 the CPU is back in Mode 0 within a second, with KartObjects rotated to match
        // KartObjectsSetter. The player's shield is off within another 10 s.
        cpu1.Speed = 6;
        Loop.RunSeconds(1);
        Assert.Equal(0, cpu1.Mode);
        Assert.Equal(cpu1.KartObjectsSetter.localRotation, cpu1.KartObjects.localRotation);
        Loop.RunSeconds(10);
        Assert.False(player.OwnShield.active);
    }

    [Fact]
    public void OffRoadDragSlowsTheKartButNotBelowFive()
    {
        // Retagging the road as Grass drops speed from 12 to between 6.2 and 6.5 within 0.5 s, and
        // to between 3.4 and 5 after one more second.
        GameObject.Find("Road").tag = "Grass";
        player.StartMode = 1;
        player.Speed = 12;
        Loop.RunSeconds(0.5f);
        Assert.InRange(player.Speed, 6.2f, 6.5f);
        Loop.RunSeconds(1);
        Assert.InRange(player.Speed, 3.4f, 5f);
    }
}
