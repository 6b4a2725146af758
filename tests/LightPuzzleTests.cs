/*
 * Exercises the light puzzle pieces: two trigger fields reporting to a shared controller, a mirror
 * turned by pushing, a wall face hit by a beam, and a tree front whose doors fade. The fields set
 * flags A and B on the controller. The tests move tagged visitors in and out, step frames, and
 * then read those flags and Next.
 */
using UnityEngine;
using Xunit;

// Both light fields held at once open Next; leaving a field clears it.
public class LightPuzzleTests : Scene
{
    readonly Shinefieldcontroller controller;
    readonly ShineFieldScript fieldA, fieldB;

    public LightPuzzleTests()
    {
        controller = Wire<Shinefieldcontroller>("ShineFieldController");
        controller.Next.active = false;
        fieldA = Field(0, -5);
        fieldB = Field(1, 5);
    }

    /// <summary>
    /// Builds field number aOrB (0 or 1) as a 2-unit trigger cube at x, linked to the controller;
    /// the constructor puts field A at -5 and field B at 5.
    /// </summary>
    ShineFieldScript Field(int aOrB, float x)
    {
        var field = Add<ShineFieldScript>("ShineField" + aOrB, x, 0, 0);
        Box(field.gameObject, 2, 2, 2, true);
        field.AorB = aOrB;
        field.ShineFieldController = controller.gameObject;
        return field;
    }

    static GameObject Visitor(string tag, float x)
    {
        var g = Make(tag, x, 0, 0);
        g.tag = tag;
        Box(g, 1, 1, 1);
        return g;
    }

    [Fact]
    public void BothFieldsHeldAtOnceOpenNext()
    {
        Visitor("Player", -5);
        Visitor("Wand", 5);
        Loop.Run(2);
        Assert.True(controller.Next.active);
    }

    [Fact]
    public void LeavingAFieldClearsItsFlagAndNextStaysShut()
    {
        var player = Visitor("Player", -5);
        Loop.Frame();
        Assert.Equal(1, controller.A);
        // Moving the player from field A into field B exits A, which resets A to 0 while setting
        // B, so both flags are never 1 at once and Next stays off.
        player.transform.position = new Vector3(5, 0, 0);
        Loop.Run(2);
        Assert.Equal(0, controller.A);
        Assert.Equal(1, controller.B);
        Assert.False(controller.Next.active);
    }

    [Fact]
    public void OtherTagsLightNoField()
    {
        // An untagged object standing in field A leaves A at 0.
        Visitor("Untagged", -5);
        Loop.Frame();
        Assert.Equal(0, controller.A);
    }

    /// <summary>
    /// Dir 0 expects a positive mirror rotation and Dir 1 a negative one; multiplying by turn
    /// checks the sign in a single assert.
    /// </summary>
    [Theory]
    [InlineData(0, 1f)]
    [InlineData(1, -1f)]
    public void PushingTurnsTheMirrorOnlyWhileBattyWallWalksAgainstIt(int dir, float turn)
    {
        var player = Batty();
        var push = Add<MirrorPushScript>("MirrorPush", 1.5f, 1, 0);
        Box(push.gameObject, 4, 2, 2, true);
        push.Player = player.gameObject;
        push.Mirror = Make("Mirror").transform;
        push.Dir = dir;
        // The solid handle spans x 2 to 3, inside the push trigger's span of -0.5 to 3.5, so Batty
        // walking right stops against it while still inside the trigger.
        var handle = Make("MirrorHandle", 2.5f, 1, 0);
        Box(handle, 1, 2, 2);
        handle.layer = 10;
        // Thirty idle frames let Batty settle on the ground; standing in the trigger without
        // pushing must not turn the mirror.
        Loop.Run(30);
        Assert.Equal(0f, push.Mirror.localRotation.y);
        Input.SetAxis("Horizontal", 1f);
        // After 20 frames of walking, Batty is still short of the handle (x 0.5 to 1.2) and the
        // mirror has not turned; only the following 60 frames against the handle, in walking mode
        // 1, turn it past 0.1.
        Loop.Run(20);
        Assert.InRange(player.transform.position.x, 0.5f, 1.2f);
        Assert.Equal(0f, push.Mirror.localRotation.y);
        Loop.Run(60);
        Assert.Equal(1, player.WalkingMode);
        Assert.True(push.Mirror.localRotation.y * turn > 0.1f);
    }

    [Fact]
    public void TheBeamOnTheWallFaceOpensTheGateInACutscene()
    {
        var player = Batty();
        var face = Wire<WallFace>("WallFace", 0, 5, 0);
        Box(face.gameObject, 1, 1, 1, true);
        face.Face2.active = false;
        face.Cutscenecam.active = false;
        face.Player = player.gameObject;
        var gate = Wire<Doorgatescript>(face.Gitter1);
        var beam = Make("MirrorStrahl", 0, 5, 0);
        Box(beam, 0.2f, 0.2f, 0.2f);
        // A single frame of the beam in the face's trigger is expected to swap the faces, start
        // the gate, stun and hide Batty, and switch to the cutscene camera.
        Loop.Frame();
        Assert.True(face.Face2.active && !face.Face1.active);
        Assert.Equal(1, gate.Mode);
        Assert.True(gate.GateSound.isPlaying);
        Assert.False(player.gameObject.active);
        Assert.Equal(1, player.Stuned);
        Assert.False(face.MainCamObject.active);
        Assert.True(face.Cutscenecam.active);
    }

    [Fact]
    public void TheTreeFrontFadesItsDoorsOnceAndTheyFadeToClearInASecond()
    {
        var player = Batty();
        var front = Wire<TreeFrontFade>("TreeFrontTrigger", 0, 1, 0);
        Box(front.gameObject, 2, 2, 2, true);
        // Each of the three objects gets its own fade script so that its material alpha can be
        // read.
        var fades = new[] { front.Door1, front.Door1Innen, front.TreeFront };
        foreach (var door in fades) door.AddComponent<Doorfade>();
        Loop.RunSeconds(0.5f);
        Assert.Equal(1, front.Mode);
        // Half a second in, the first door's alpha is near 0.5; by 1.1 seconds all three are at 0,
        // so the fade runs to clear in about a second.
        Assert.InRange(front.Door1.renderer.material.color.a, 0.4f, 0.6f);
        Loop.RunSeconds(0.6f);
        foreach (var door in fades) Assert.Equal(0f, door.renderer.material.color.a);
        Assert.Equal(1, front.Door1.GetComponent<Doorfade>().Mode);
    }
}
