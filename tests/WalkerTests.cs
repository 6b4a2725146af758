/*
 * Checks that the shadow bat and the paper hero move under held input once their own Start has
 * filled their controllers. The paper hero is also checked for its sprite swap: the sprite in use
 * sits at Position and the unused ones sit at Speicher. PaperCam is checked to follow the hero's
 * x.
 */
using UnityEngine;
using Xunit;

// The shadow bat and the paper hero fill their controller from their own Start and move with input
// (Batty's own Start is in every test of BattyTests).
public class WalkerTests : Scene
{
    [Fact]
    public void TheShadowBatWalksFromItsOwnStart()
    {
        var shadow = Walker<ShadowMacbat>("Shadow");
        shadow.RealPlayer.position = new Vector3(0, 1, 10);
        Input.SetAxis("Vertical", 1f);
        // Sixty frames of forward input should carry the bat past z 1.5 while OnGround stays 1.
        Loop.Run(60);
        Assert.True(shadow.transform.position.z > 1.5f);
        Assert.Equal(1, shadow.OnGround);
    }

    [Fact]
    public void ThePaperHeroWalksSwapsItsSpritesAndTheCameraFollowsX()
    {
        var paper = Walker<PaperPlayerScript>("Paper");
        // Speicher is moved to y -50 so it never shares the origin with Position. Otherwise the
        // position equality checks could pass by chance.
        paper.Speicher.position = new Vector3(0, -50, 0);
        var cam = Add<PaperCam>("PaperCam", 0, 3, -10);
        cam.PlayerTransform = paper.transform;
        Input.SetAxis("Horizontal", 1f);
        Loop.Run(60);
        Assert.True(paper.transform.position.x > 1.5f);
        // The camera x must match the hero's x to two decimal places.
        Assert.Equal(paper.transform.position.x, cam.transform.position.x, 2);
        Assert.Equal(1, paper.Dir);
        Assert.Equal(paper.Position.position, paper.WalkingAnimationRight.position);
        Assert.Equal(paper.Speicher.position, paper.IdleAnimationLeft.position);
        Assert.True(paper.Step1.isPlaying || paper.Step2.isPlaying);
    }

    [Fact]
    public void ThePaperHeroStandsFacingTheWayItLastWalked()
    {
        var paper = Walker<PaperPlayerScript>("Paper");
        paper.Speicher.position = new Vector3(0, -50, 0);
        Input.SetAxis("Horizontal", -1f);
        Loop.Run(10);
        Assert.Equal(paper.Position.position, paper.WalkingAnimationLeft.position);
        Input.SetAxis("Horizontal", 0f);
        // After walking left and releasing, Dir drops to 0. The left idle sprite takes Position,
        // and the left walk and right idle sprites go to Speicher.
        Loop.Frame();
        Assert.Equal(0, paper.Dir);
        Assert.Equal(paper.Position.position, paper.IdleAnimationLeft.position);
        Assert.Equal(paper.Speicher.position, paper.WalkingAnimationLeft.position);
        Assert.Equal(paper.Speicher.position, paper.IdleAnimationRight.position);
    }
}
