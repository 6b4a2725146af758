/*
 * Drives the bat minigame: a start trigger hands control to the bat, jump presses make it dive
 * onto tagged boxes below it, and the tests check points, sprite swaps, sounds and camera modes
 * after stepping the frame loop. The constructor builds a shared camera and a trigger-collider bat
 * at the origin. It switches the bat's prize and player objects off so later asserts can see them
 * switched back on.
 */
using UnityEngine;
using Xunit;

// Legend of Bat 2.
public class LegendOfBatTests : Scene
{
    readonly LegendOfBat2Script bat;
    readonly CameraScript camera;

    public LegendOfBatTests()
    {
        camera = Wire<CameraScript>("Main Camera");
        camera.target = camera.transform;
        bat = Wire<LegendOfBat2Script>("LoB2Bat");
        Box(bat.gameObject, 0.2f, 0.2f, 0.2f, true);
        bat.MainCam = camera.gameObject;
        bat.Prize.active = bat.PlayerPac.active = false;
    }

    /// <summary>
    /// Places a small solid box with the given tag 0.3 below the bat's origin, within reach of one
    /// dive.
    /// </summary>
    GameObject Below(string tag)
    {
        var thing = Make(tag, 0, -0.3f, 0);
        thing.tag = tag;
        Box(thing, 0.1f, 0.1f, 0.1f);
        return thing;
    }

    /// <summary>
    /// One full dive is a single-frame jump press followed by 0.8 seconds, which the first test
    /// shows is enough for the bat to be back at y = 0.
    /// </summary>
    void Dive()
    {
        Press("Jump");
        Loop.RunSeconds(0.8f);
    }

    [Fact]
    public void TheTriggerStartsTheGameAndMoreThanThreeBagsWin()
    {
        var start = Wire<LOB2StartScript>("LoB2Start", 5, 0, 0);
        Box(start.gameObject, 1, 1, 1, true);
        start.Talkscene.active = false;
        start.MainCam = camera.gameObject;
        var player = Make("Player", 5, 0, 0);
        player.tag = "Player";
        Box(player, 1, 1, 1);
        Loop.Frame();
        // Unity's == reports a destroyed object as null, so start == null checks that the start
        // trigger removed itself after one frame of overlap with the player.
        Assert.True(start.Talkscene.active && !start.PlayerPac.active && start == null);
        Assert.Equal(7, camera.Mode);

        Below("LoB2MoneyBag");
        Press("Jump");
        Assert.True(bat.Bat2Sprite.active && !bat.Bat1Sprite.active && bat.JumpSound.isPlaying);
        Loop.RunSeconds(0.8f);
        Assert.Equal(1, bat.Points);
        Assert.Equal(0f, bat.transform.position.y, 1);
        Assert.True(bat.Bat1Sprite.active);
        // Dives two and three bring the count to 3 while the prize stays off; only the fourth dive
        // makes it more than three.
        for (int dive = 2; dive <= 3; dive++) Dive();
        Assert.Equal(3, bat.Points);
        Assert.False(bat.Prize.active);
        Dive();
        // The bat is expected to be destroyed by the winning dive, yet the test can still read its
        // prize and player fields afterwards.
        Assert.True(bat == null);
        Assert.True(bat.Prize.active && bat.PlayerPac.active);
        Assert.Equal(3, camera.Mode);
    }

    [Fact]
    public void HeroesCostAPointAndPressesMidDiveAreIgnored()
    {
        Below("LoB2Hero");
        Press("Jump");
        Loop.Run(5);
        float y = bat.transform.position.y;
        Press("Jump");
        Assert.True(bat.transform.position.y < y);
        Assert.Equal(1, bat.DiveMode);
        Loop.RunSeconds(0.8f);
        Assert.Equal(-1, bat.Points);
        Assert.True(bat.HitSound.isPlaying);
    }

    [Fact]
    public void HeroesPatrolAndSwapTheirSprites()
    {
        var hero = Wire<LoB2HeroScript>("Hero");
        Loop.Frame();
        Assert.True(hero.Hero1Right.active);
        Loop.RunSeconds(0.1f);
        Assert.True(hero.Hero2Left.active && !hero.Hero1Right.active);
        Loop.RunSeconds(5);
        Assert.Equal(1, hero.Dir);
        Assert.InRange(hero.transform.position.x, -0.52f, -0.48f);
    }
}
