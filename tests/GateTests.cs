/*
 * Exercises triggers that move gates and grates and take over the camera. The constructor puts
 * Batty under a following camera that is already in Mode 2. Each test builds one trigger, wires
 * the objects it should move plus the camera, and steps one frame for the trigger to fire. It then
 * checks camera mode, current point, player visibility and object positions over time.
 */
using UnityEngine;
using Xunit;

// Gates, switches and cutscene triggers.
public class GateTests : Scene
{
    readonly PlayerScript player;
    readonly CameraScript camera;

    public GateTests()
    {
        player = Batty();
        camera = Follow(player);
        camera.Mode = 2;
    }

    [Fact]
    public void AGateSwitchSinksTheGateInACutsceneThatReturnsToTheFixedView()
    {
        var gate = Add<GateScript>("Gate", 0, 8, 20);
        gate.GateSound = gate.gameObject.AddComponent<AudioSource>();
        var lever = Trigger<GateSchalterScript>("GateSwitch");
        lever.Gate = gate.gameObject;
        // Schalter1 points at the lever itself, so the test can see it hidden while Schalter2
        // shows.
        lever.Schalter1 = lever.gameObject;
        lever.CameraObject = camera.gameObject;
        // Kept so the test can check that the cutscene hands back this same point.
        Transform before = camera.CurrentCamPoint;
        Loop.Frame();
        Assert.False(player.gameObject.active);
        Assert.True(gate.GateSound.isPlaying);
        Assert.Equal(5, camera.Mode);
        Assert.Same(lever.CutsceneCamera, camera.CurrentCamPoint);
        Assert.False(lever.gameObject.active);
        Assert.True(lever.Schalter2.active);
        // After 2.6 s the camera is in Mode 3 rather than the Mode 2 it started in, at the old
        // point, and the player is back. The gate has dropped from y = 8 to about 6.7, and 1.5 s
        // later it is gone.
        Loop.RunSeconds(2.6f);
        Assert.Equal(3, camera.Mode);
        Assert.Same(before, camera.CurrentCamPoint);
        Assert.True(player.gameObject.active);
        Assert.InRange(gate.transform.position.y, 6.6f, 6.8f);
        Loop.RunSeconds(1.5f);
        Assert.True(gate == null);
    }

    [Fact]
    public void TheGrateOpenerRaisesBothGratesAndFreesTheCamera()
    {
        var grate1 = Add<Doorgatescript>("Gitter1", 0, 0, 0);
        var grate2 = Add<Doorgatescript>("Gitter2", 5, 0, 0);
        grate1.GateSound = Add<AudioSource>("Sound1");
        grate2.GateSound = Add<AudioSource>("Sound2");
        var opener = Wire<Gitteropener>("Opener");
        opener.Gitter1 = grate1.gameObject;
        opener.Gitter2 = grate2.gameObject;
        opener.MainCamObject = camera.gameObject;
        // The opener fires by itself within one frame: camera Mode 8, CameraWinkel off, opener
        // removed and both sounds playing. The second grate is near y = 2 at 3.9 s, and both
        // grates are gone by 4.1 s.
        Loop.Frame();
        Assert.Equal(8, camera.Mode);
        Assert.False(opener.CameraWinkel.active);
        Assert.True(opener == null && grate1.GateSound.isPlaying && grate2.GateSound.isPlaying);
        Loop.RunSeconds(3.9f);
        Assert.InRange(grate2.transform.position.y, 1.9f, 2f);
        Loop.RunSeconds(0.2f);
        Assert.True(grate1 == null && grate2 == null);
    }

    [Fact]
    public void TheTrapStunsBattyAndDropsTheGrate()
    {
        var trap = Trigger<EingesperrtTriggerScript>("Trap");
        trap.Player = player.gameObject;
        var grate = Wire<Doorgatescript>(trap.Gitter);
        // The grate starts in Mode 2, and one second after the trap fires it sits at about y = -2.
        grate.Mode = 2;
        trap.Gitter.active = trap.Cutscenecam.active = trap.RoomSpeciality.active = false;
        trap.MainCamObject = camera.gameObject;
        Loop.Frame();
        Assert.Equal(1, player.Stuned);
        Assert.False(camera.gameObject.active);
        Assert.True(trap.Gitter.active && trap.Cutscenecam.active && trap.RoomSpeciality.active);
        Assert.True(grate.GateSound2.isPlaying && trap == null);
        Loop.RunSeconds(1);
        Assert.InRange(grate.transform.position.y, -2.05f, -1.95f);
    }

    [Fact]
    public void OnlyAnObjectNamedPlayerSpringsTheTrap()
    {
        // A renamed Batty still overlaps the trap but does not spring it: the trap stays and
        // Stuned stays 0.
        player.gameObject.name = "Batty";
        var trap = Trigger<EingesperrtTriggerScript>("Trap");
        Loop.Frame();
        Assert.True(trap != null);
        Assert.Equal(0, player.Stuned);
    }

    [Fact]
    public void TheTubeSwitchTurnsOnTheTubeAndReturnsToTheFreeCamera()
    {
        var lever = Trigger<SpuckrohrSchalter>("TubeSwitch");
        lever.SpuckrohrObject.active = false;
        lever.Schalter1 = lever.gameObject;
        lever.CameraObject = camera.gameObject;
        // One frame turns on the tube, sets Mode 5 and hides the player. After 2.6 s the camera is
        // back in Mode 2 with the player shown, whereas the gate switch ends in Mode 3.
        Loop.Frame();
        Assert.True(lever.SpuckrohrObject.active);
        Assert.Equal(5, camera.Mode);
        Assert.False(player.gameObject.active);
        Loop.RunSeconds(2.6f);
        Assert.Equal(2, camera.Mode);
        Assert.True(player.gameObject.active);
    }

    [Fact]
    public void TheTalkSceneTriggerHoldsTheCameraAtTheTalkView()
    {
        var talk = Trigger<TalksceneTrigger>("TalkTrigger");
        talk.Talkscene.active = false;
        talk.MainCam = camera.gameObject;
        talk.TalkSceneCam.position = new Vector3(3, 4, 5);
        // The talk trigger sets Mode 7 and hides the player pack, and after 30 frames the camera
        // sits exactly at (3, 4, 5).
        Loop.Frame();
        Assert.True(talk.Talkscene.active);
        Assert.False(talk.PlayerPac.active);
        Assert.Equal(7, camera.Mode);
        Loop.Run(30);
        Assert.Equal(new Vector3(3, 4, 5), camera.transform.position);
    }
}
