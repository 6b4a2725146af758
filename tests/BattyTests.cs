/*
 * Tests Batty's movement on the Batty setup from the Scene base: walking relative to the
 * Ausrichter, standing on the ground and refilling flaps there, the Wand tag, wall walking on
 * layer 10, ignored input while stunned or outside mode 1, crate pushing and the jump pad. Each
 * test holds axes or presses buttons, runs frames, and then checks position, state counters and
 * the animation that is playing.
 */
using UnityEngine;
using Xunit;

// Batty moves.
public class BattyTests : Scene
{
    readonly PlayerScript player;

    public BattyTests() { player = Batty(); }

    [Fact]
    public void BattyWalksWhereTheAusrichterFacesAndStandsOnTheGround()
    {
        var cam = Make("Camera", 0, 3, 0);
        // The camera faces +x, so forward input through the Ausrichter moves Batty along +x while
        // z stays near 0.
        cam.transform.forward = Vector3.right;
        player.Ausrichter.AddComponent<AusrichterScript>().Cam = cam.transform;
        var helper = Add<PlayerCamHelperScript>("PlayerCamHelper");
        helper.Player = player.transform;
        Loop.Frame();
        Input.SetAxis("Vertical", 1f);
        Loop.Run(60);
        Assert.True(player.transform.position.x > 1.5f);
        Assert.Equal(0f, player.transform.position.z, 1);
        Assert.Equal(1f, player.transform.position.y, 2);
        Assert.Equal(1, player.OnGround);
        Assert.True(player.BattyAnimation.animation.IsPlaying("Walk"));
        Assert.Equal(player.transform.position, helper.transform.position);
    }

    [Fact]
    public void EightFlapsInTheAirAFeepOnTheLastAndTheNinthGivesNoLift()
    {
        // Batty starts thirty units up, so all eight flaps and the ninth press happen in the air,
        // with five frames between presses.
        player.transform.position = new Vector3(0, 30, 0);
        for (int i = 0; i < 8; i++) { Press("Jump"); Loop.Run(5); }
        Assert.Equal(0, player.Flaps);
        Assert.True(player.Batfeep1.isPlaying || player.Batfeep2.isPlaying || player.Batfeep3.isPlaying);
        float lift = player.JumpGravitation;
        Press("Jump");
        Assert.Equal(0, player.Flaps);
        // With no flaps left, the press adds no lift, so JumpGravitation keeps falling.
        Assert.True(player.JumpGravitation < lift);
    }

    [Fact]
    public void LandingOnGroundRefillsTheFlaps()
    {
        player.Flaps = 0;
        Loop.Run(10);
        Assert.Equal(8, player.Flaps);
    }

    [Fact]
    public void AWandIsNoGroundToStandOrRefillOn()
    {
        // Retagged as Wand, the same floor sets OnWall instead of OnGround and refills no flaps.
        GameObject.Find("Ground").tag = "Wand";
        player.Flaps = 0;
        Loop.Run(60);
        Assert.Equal(1, player.OnWall);
        Assert.Equal(0, player.OnGround);
        Assert.Equal(0, player.Flaps);
        Assert.True(player.BattyAnimation.animation.IsPlaying("Schwanken"));
    }

    [Fact]
    public void AWallOnLayerTenIsWalkedOnAndOtherWallsAreNot()
    {
        var wall = Make("Wall", 1.5f, 1, 0);
        // The wall spans x 1 to 2, in Batty's path. On its default layer, walking into it for 60
        // frames keeps WalkingMode at 0.
        Box(wall, 1, 4, 4);
        Input.SetAxis("Horizontal", 1f);
        Loop.Run(60);
        Assert.Equal(0, player.WalkingMode);
        wall.layer = 10;
        Loop.Run(2);
        Assert.Equal(1, player.WalkingMode);
        Assert.True(player.BattyAnimation.animation.IsPlaying("WallWalk"));
    }

    [Fact]
    public void StunnedOrOutsideModeOneBattyIgnoresInput()
    {
        // Ten frames first let Batty settle on the ground.
        Loop.Run(10);
        player.Stuned = 1;
        Input.SetAxis("Horizontal", 1f);
        Press("Jump");
        Loop.Run(30);
        Assert.Equal(0f, player.transform.position.x, 3);
        Assert.Equal(8, player.Flaps);
        player.Stuned = 0;
        player.Mode = 2;
        // In mode 2 at y 5, Batty stays exactly there for 30 frames and does not even fall.
        player.transform.position = new Vector3(0, 5, 0);
        Loop.Run(30);
        Assert.Equal(new Vector3(0, 5, 0), player.transform.position);
    }

    [Fact]
    public void BattyPushesALooseCrateButNotAKinematicOne()
    {
        player.gameObject.AddComponent<PushScript>();
        var crate = Make("Crate", 1.5f, 1.01f, 0);
        Box(crate, 1, 1, 1);
        var body = crate.AddComponent<Rigidbody>();
        Input.SetAxis("Horizontal", 1f);
        Loop.Run(60);
        Assert.True(body.velocity.x > 0.5f);
        Assert.True(crate.transform.position.x > 1.6f);
        body.velocity = Vector3.zero;
        // Once kinematic, the crate no longer moves, although Batty keeps walking into it.
        body.isKinematic = true;
        float x = crate.transform.position.x;
        Loop.Run(30);
        Assert.Equal(x, crate.transform.position.x);
    }

    [Fact]
    public void AJumpPadBouncesBattyInTheSideScrollingWalk()
    {
        var pad = Trigger<JumpyScript>("JumpPad", 1.5f);
        float y = player.transform.position.y;
        Input.SetAxis("Horizontal", 1f);
        Loop.Run(40);
        Assert.True(pad.AnimationObject.animation.IsPlaying("bounce"));
        Assert.True(player.transform.position.y > y + 2);
        Loop.Run(180);
        Assert.True(player.SpecialJumpGravitation <= 0);
        Assert.Equal(1f, player.transform.position.y, 1);
        Assert.Equal(1, player.OnGround);
    }
}
