/*
 * Checks camera modes as the player enters checkpoints, during cutscenes and under key input, and
 * checks objects that turn toward a target. The constructor makes a tagged main camera that
 * follows a boxed player at (0, 1, 0), with its current point at (0, 5, -10). Checkpoint adds a
 * 2-unit trigger box that carries a mode number and a link back to the camera. Tests move the
 * player into triggers, step frames, and compare Mode, CurrentCamPoint and the active flags of the
 * HUD symbols.
 */
using UnityEngine;
using Xunit;

// The camera, its checkpoints and cutscenes, and what turns to look.
public class CameraTests : Scene
{
    readonly CameraScript camera;
    readonly GameObject player;

    public CameraTests()
    {
        camera = Wire<CameraScript>("Main Camera");
        camera.tag = "MainCamera";
        camera.gameObject.AddComponent<Camera>();
        player = Make("Player", 0, 1, 0);
        player.tag = "Player";
        Box(player, 1, 1, 1);
        camera.target = player.transform;
        camera.CurrentCamPoint.position = new Vector3(0, 5, -10);
    }

    CameraCheckpointScript Checkpoint(int mode, float x)
    {
        // The name includes the mode so that several checkpoints stay apart. The 2-unit box is
        // larger than the player's, so moving the player to its centre overlaps it.
        var point = Add<CameraCheckpointScript>("Checkpoint" + mode, x, 1, 0);
        Box(point.gameObject, 2, 2, 2, true);
        point.Mode = mode;
        point.CameraObject = camera.gameObject;
        return point;
    }

    [Fact]
    public void CheckpointsSwitchModeAndTheModeFiveCutsceneReturnsToTheSavedPointAndMode()
    {
        Loop.RunSeconds(3);
        Assert.True(Vector3.Distance(camera.transform.position, camera.CurrentCamPoint.position) < 0.1f);
        // The camera reaches within 0.1 of its point in three seconds. Entering a mode-2
        // checkpoint switches to Mode 2 and makes the checkpoint's own transform the current
        // point.
        var free = Checkpoint(2, 10);
        player.transform.position = free.transform.position;
        Loop.Frame();
        Assert.Equal(2, camera.Mode);
        Assert.Same(free.transform, camera.CurrentCamPoint);
        Assert.True(camera.NoCamSymbol.active && camera.FrameObject.active);
        Assert.False(camera.NoFocusObject.active);

        // Mode 5 is set up by hand: first the saved mode and point, then the cutscene point, Mode
        // 5 and a hidden player. At 2.4 s the camera sits exactly on the cutscene point. By 2.6 s
        // the saved mode and point are restored and the player is active again.
        camera.SavedMode = 2;
        camera.SavedCurrentCamPoint = free.transform;
        camera.CurrentCamPoint = Make("CutscenePoint", 50, 50, 50).transform;
        camera.Mode = 5;
        camera.Player.active = false;
        Loop.RunSeconds(2.4f);
        Assert.Equal(new Vector3(50, 50, 50), camera.transform.position);
        Loop.RunSeconds(0.2f);
        Assert.Equal(2, camera.Mode);
        Assert.Same(free.transform, camera.CurrentCamPoint);
        Assert.True(camera.Player.active);
    }

    [Fact]
    public void ReenteringTheCurrentCheckpointKeepsTheModeAndOtherTagsAreIgnored()
    {
        var fixedView = Checkpoint(3, 10);
        // The stranger overlaps the checkpoint at x = 10 but has no Player tag, so the mode stays
        // 1.
        var stranger = Make("Stranger", 10, 1, 0);
        Box(stranger, 1, 1, 1);
        Loop.Frame();
        Assert.Equal(1, camera.Mode);
        // While CurrentCamPoint already equals this checkpoint, entering it keeps Mode 1. Only
        // after pointing back at the saved point and stepping out does re-entry switch to Mode 3.
        camera.CurrentCamPoint = fixedView.transform;
        player.transform.position = fixedView.transform.position;
        Loop.Frame();
        Assert.Equal(1, camera.Mode);
        camera.CurrentCamPoint = camera.SavedCurrentCamPoint;
        player.transform.position = Vector3.zero;
        Loop.Frame();
        player.transform.position = fixedView.transform.position;
        Loop.Frame();
        Assert.Equal(3, camera.Mode);
        Assert.False(camera.NoCamSymbol.active);
        Assert.True(camera.NoFocusObject.active);
    }

    [Fact]
    public void TheFreeCameraSidestepsWithQAndEAndShiftPullsItBehind()
    {
        // Holding E for 30 frames sets CamRotationVariable to 1 and moves x past 0.3. Holding
        // LeftShift for 3 s brings the camera within 0.2 of (0, 3.5, -5), which is 2.5 above and 5
        // behind the player at (0, 1, 0).
        camera.Mode = 2;
        camera.transform.position = new Vector3(0, 3, -6);
        Input.Hold(KeyCode.E);
        Loop.Run(30);
        Assert.Equal(1f, camera.CamRotationVariable);
        Assert.True(camera.transform.position.x > 0.3f);
        Input.Release(KeyCode.E);
        Input.Hold(KeyCode.LeftShift);
        Loop.RunSeconds(3);
        Assert.True(Vector3.Distance(camera.transform.position, new Vector3(0, 3.5f, -5)) < 0.2f);
    }

    [Fact]
    public void TheCutsceneCameraHandsBackPlayerAndCameraAfterASecond()
    {
        // Batty starts stunned and inactive. Nothing has changed at 0.9 s. By 1.1 s Batty and the
        // camera are active again, Stuned is 0 and the cutscene component has removed itself.
        var batty = Batty();
        batty.Stuned = 1;
        batty.active = false;
        var cutscene = Wire<CutsceneCameraScript>("CutsceneCamera");
        cutscene.PlayerObject = batty.gameObject;
        cutscene.CameraObject.active = false;
        Loop.RunSeconds(0.9f);
        Assert.False(batty.gameObject.active);
        Loop.RunSeconds(0.2f);
        Assert.True(batty.gameObject.active && cutscene.CameraObject.active);
        Assert.Equal(0, batty.Stuned);
        Assert.True(cutscene == null);
    }

    [Fact]
    public void FlowersFaceTheMainCameraUprightAndLookersTurnToTheirTarget()
    {
        // With the camera script off, the camera stays at (10, 10, 0). The flower at the origin
        // faces +x, level with the ground. The macula faces along (1, 1, 0) normalised. The
        // trigger's TurnObject faces -z, toward the target at (0, 0, -5).
        camera.enabled = false;
        camera.transform.position = new Vector3(10, 10, 0);
        var flower = Add<FlowerScript>("Flower");
        var macula = Add<MaculaSchaut>("Macula");
        macula.Player = camera.transform;
        var look = Wire<LookAt>("LookAtTrigger");
        Box(look.gameObject, 4, 4, 4, true);
        look.target.position = new Vector3(0, 0, -5);
        Loop.Run(2);
        Assert.True(Vector3.Distance(flower.transform.forward, Vector3.right) < 0.01f);
        Assert.True(Vector3.Distance(macula.transform.forward, new Vector3(1, 1, 0).normalized) < 0.01f);
        Assert.True(Vector3.Distance(look.TurnObject.forward, -Vector3.forward) < 0.01f);
    }
}
