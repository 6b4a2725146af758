/*
 * Checks scenery scripts that run on their own: texture stepping and scrolling, dancing props,
 * animal animation clips, swimming and flying paths, the skullfish waypoint loop and the ambience
 * sounds. Each test builds bare objects and steps the frame loop. It then reads material offsets,
 * animation states and speeds, positions and playing sounds.
 */
using UnityEngine;
using Xunit;

// Scenery.
public class SceneryTests : Scene
{
    /// <summary>
    /// Builds a bare object with an Animation and a Renderer for scripts that drive only clips and
    /// materials; unlike Wire, it fills none of the script's fields.
    /// </summary>
    static T Animated<T>(string name) where T : Component, new()
    {
        var g = Make(name);
        g.AddComponent<Animation>();
        g.AddComponent<Renderer>();
        return g.AddComponent<T>();
    }

    [Fact]
    public void TexturesStepAndScrollPropsDanceAndAnimalsKeepTheirClips()
    {
        var sheet = Animated<l>("SpriteSheet");
        var scroller = Animated<TextureScroller>("Scroller");
        var prop = Add<Dancingprops>("Prop");
        var bird = Animated<Bird>("Bird");
        var kiwi = Animated<Kiwi>("Kiwi");
        var little = Animated<LittleMonkeyBoy>("LittleMonkey");
        var monkey = Animated<MonkeyBoy>("Monkey");
        Loop.RunSeconds(1.05f);
        // After 1.05 seconds the sheet shows frame index 10 of 24, which gives an offset of 10/24
        // with a scale of 1/24.
        Assert.Equal(10f / 24, sheet.renderer.material.textureOffset.x, 4);
        Assert.Equal(1f / 24, sheet.renderer.material.textureScale.x, 4);
        // The scroller's vertical offset is the negative of the elapsed time.
        Assert.Equal(-Time.time, scroller.renderer.material.textureOffset.y, 4);
        Assert.NotEqual(1f, prop.transform.localScale.y);
        Assert.True(bird.animation.IsPlaying("Idle"));
        Assert.Equal(0.15f, bird.animation["Fly"].speed);
        Assert.Equal(0.05f, kiwi.animation["Animation"].speed);
        Assert.Equal(0.15f, little.animation["Animation"].speed);
        Assert.True(monkey.animation.IsPlaying("Idle"));
        // After nine more seconds, about ten in all, the monkey has switched from Idle to umschau.
        Loop.RunSeconds(9);
        Assert.True(monkey.animation.IsPlaying("umschau"));
        Assert.False(monkey.animation.IsPlaying("Idle"));
    }

    [Fact]
    public void FishAndBirdsSwimAndFlyAndTheSkullfishFollowsItsWaypoints()
    {
        var fish = Wire<AmazingFishAI>("Fish");
        var bird = Animated<FlyBirdScript>("FlyBird");
        var skull = Animated<Skullfish>("Skullfish");
        Box(skull.gameObject, 0.5f, 0.5f, 0.5f);
        // Index 0 stays empty so that waypoints 1 to 4 match their names; each is a trigger placed
        // 10 units apart along x at z 5.
        var points = new Transform[5];
        for (int i = 1; i <= 4; i++)
        {
            points[i] = Make("Waypoint" + i, i * 10, 0, 5).transform;
            Box(points[i].gameObject, 1, 1, 1, true);
        }
        skull.Waypoint1 = points[1]; skull.Waypoint2 = points[2]; skull.Waypoint3 = points[3]; skull.Waypoint4 = points[4];
        skull.CurrentWayPoint = points[1];
        Loop.RunSeconds(1);
        Assert.Equal(0.5f, fish.Fishanimatro.animation["Animation"].speed);
        Assert.True(fish.transform.position.z > 0.4f);
        Assert.True(bird.transform.position.z < -1.4f);
        Assert.True(skull.transform.forward.x > 0.2f);
        // Arriving at waypoint i sets the next one, and i % 4 + 1 wraps 4 back to 1 (1 to 2, 2 to
        // 3, 3 to 4, 4 to 1).
        for (int i = 1; i <= 4; i++)
        {
            skull.transform.position = points[i].position;
            Loop.Frame();
            Assert.Same(points[i % 4 + 1], skull.CurrentWayPoint);
        }
    }

    [Fact]
    public void TheAmbiencePlaysARandomSoundEveryTwentyFiveSeconds()
    {
        var ambience = Wire<Soundambiente>("Ambience");
        // Nothing plays at 24.9 seconds, and by 25.1 seconds one of the three sounds has started.
        Loop.RunSeconds(24.9f);
        Assert.False(ambience.Sound1.isPlaying || ambience.Sound2.isPlaying || ambience.Sound3.isPlaying);
        Loop.RunSeconds(0.2f);
        Assert.True(ambience.Sound1.isPlaying || ambience.Sound2.isPlaying || ambience.Sound3.isPlaying);
    }
}
