/*
 * Covers the DeLorean sequence: four batteries collected into the control object, the enter
 * trigger that swaps in the minigame, and the driving minigame with its obstacle jump. Batteries
 * are made one at a time on top of Batty, so each is collected within one frame and removes itself
 * before the next is made. The driving test wires the car, an obstacle template, a spawner that
 * places obstacles at z = 30 and three road pieces, then steers through the Horizontal axis.
 */
using UnityEngine;
using Xunit;

// The DeLorean.
public class DeLoreanTests : Scene
{
    [Fact]
    public void TheFourthBatteryPlaysTheCutsceneAndTheTriggerStartsTheMinigame()
    {
        var player = Batty();
        var camera = Follow(player);
        var control = Wire<DeLoreanControl>("DeLoreanControl");
        control.CameraObject = camera.gameObject;
        control.Player = player.gameObject;
        control.DeLoreanEnter.active = false;
        // Batty stays active before every pickup. After the fourth, Batteries is 4, Batty is
        // hidden, the camera is in Mode 5 with SavedMode 2 aimed at the control's cutscene camera,
        // and DeLoreanEnter is turned on.
        for (int i = 1; i <= 4; i++)
        {
            var battery = Wire<BatteryScript>("Battery" + i, 0, 1, 0);
            Box(battery.gameObject, 0.5f, 0.5f, 0.5f, true);
            battery.DeLoreanControlObject = control.gameObject;
            Assert.True(player.gameObject.active);
            Loop.Frame();
            Assert.True(battery == null);
        }
        Assert.Equal(4, control.Batteries);
        Assert.False(player.gameObject.active);
        Assert.Equal(5, camera.Mode);
        Assert.Equal(2, camera.SavedMode);
        Assert.Same(control.CutsceneCamera, camera.CurrentCamPoint);
        Assert.True(control.DeLoreanEnter.active);

        // The enter trigger is placed on Batty at (0, 1, 0). After 2.6 s the minigame is active,
        // both player and main camera packs are off, and the trigger has removed itself.
        var enter = Wire<DeLoreanTriggerScript>(control.DeLoreanEnter);
        Box(enter.gameObject, 1, 1, 1, true);
        enter.DeLoreanMinigame.active = false;
        enter.transform.position = new Vector3(0, 1, 0);
        Loop.RunSeconds(2.6f);
        Assert.True(enter.DeLoreanMinigame.active);
        Assert.False(enter.PlayerPac.active || enter.MaincamPac.active);
        Assert.True(enter == null);
    }

    [Fact]
    public void SteeringMovesTheCarAndAnObstacleMakesASlowMotionJumpThatLands()
    {
        var car = Wire<PlayableDeloreanScript>("DeLorean");
        Box(car.gameObject, 1, 1, 1, true);
        car.Enginesound.pitch = 2f;
        car.JumpCam.active = false;
        // The explosion and the obstacle are marked as prefabs. A spawned object named Explosion
        // is later found near z = 0.
        car.Explosion.prefab = true;
        var obstacle = Add<Obstaclethingyscript>("Barrier");
        obstacle.tag = "Obstacle";
        Box(obstacle.gameObject, 1, 1, 1);
        obstacle.gameObject.prefab = true;
        var spawner = Wire<ObstacleSpawner>("Spawner");
        spawner.Obstacle = obstacle.gameObject;
        spawner.DeLorean = car.gameObject;
        spawner.SpawnPoint1.position = spawner.SpawnPoint2.position = spawner.SpawnPoint3.position = new Vector3(0, 0, 30);
        var road = Wire<RoadScript>("Road");
        road.Road2.position = new Vector3(0, 0, 20);
        road.Road3.position = new Vector3(0, 0, 40);

        // Full right input for one second moves the car about 5 in x, which is about 5 units per
        // second. The road piece that started at z = 20 is now between 0 and 20.
        Input.SetAxis("Horizontal", 1f);
        Loop.RunSeconds(1);
        Assert.InRange(car.transform.position.x, 4.9f, 5.1f);
        Assert.True(car.RadRechts.active && car.Wheelsound.isPlaying);
        Assert.InRange(road.Road2.position.z, 0f, 20f);
        car.transform.position = Vector3.zero;
        Input.SetAxis("Horizontal", 0f);
        // With no steering the car meets a spawned obstacle within 5 s. It is then in Mode 1 with
        // timeScale 0.2, the jump camera on, engine pitch 0.3 and an explosion near z = 0.
        Loop.RunSeconds(5);
        Assert.Equal(1, car.Mode);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.True(car.JumpCam.active && !car.NormalCam.active);
        Assert.Equal(0.3f, car.Enginesound.pitch);
        var blast = GameObject.Find("Explosion");
        Assert.NotNull(blast);
        Assert.InRange(blast.transform.position.z, -1f, 1f);
        float x = car.transform.position.x;
        // Steering is ignored during the jump: x stays the same while the car is above 0.5. After
        // 9.5 s more it has landed at y = 0, timeScale is 1 and pitch is back to the 2 set at the
        // start.
        Input.SetAxis("Horizontal", -1f);
        Loop.RunSeconds(1);
        Assert.Equal(x, car.transform.position.x);
        Assert.True(car.transform.position.y > 0.5f);
        Loop.RunSeconds(9.5f);
        Assert.Equal(0, car.Mode);
        Assert.Equal(0f, car.transform.position.y);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(car.NormalCam.active && !car.JumpCam.active);
        Assert.Equal(2f, car.Enginesound.pitch);
    }

    [Fact]
    public void ExplosionsScrollWithTheRoadAndTheWheelsSpin()
    {
        var blast = Add<Explosionmovement>("Explosion");
        var wheels = Add<WheelsScript>("Wheels");
        // In 0.5 s the explosion moves about 20 along -z, which is about 40 units per second, and
        // the wheels have turned away from identity.
        Loop.RunSeconds(0.5f);
        Assert.InRange(blast.transform.position.z, -20.5f, -19.5f);
        Assert.NotEqual(Quaternion.identity, wheels.transform.rotation);
    }
}
