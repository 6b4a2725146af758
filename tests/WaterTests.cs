/*
 * Covers Batty entering and leaving water, the water line of each level, a switch that raises the
 * water, and the underwater view effects. Each test gets a fresh Batty from the constructor. Water
 * components are wired in with Wire, given boxes where contact matters, and stepped with Loop.
 * Checks read the player's Flaps and WaterGravitation, and the water's TaucherBrille and
 * Waterbubbles emission.
 */
using UnityEngine;
using Xunit;

// Water.
public class WaterTests : Scene
{
    readonly PlayerScript player;

    public WaterTests() { player = Batty(); }

    [Fact]
    public void UnderWaterBattyIsSlowHasSevenFlapsGogglesAndBubblesAndEntryMakesARipple()
    {
        var water = Wire<WaterrippleScript>("Water", 0, 1, 0);
        Box(water.gameObject, 40, 1, 40, true);
        water.Player = player.transform;
        water.TaucherBrille.active = false;
        water.WaterRipple.prefab = true;
        Loop.Frame();
        Input.SetAxis("Horizontal", 1f);
        Loop.RunSeconds(1);
        // One second of full horizontal input under water moves Batty only 0.8 to 1.2 units.
        Assert.InRange(player.transform.position.x, 0.8f, 1.2f);
        Assert.Equal(7, player.Flaps);
        Assert.True(water.TaucherBrille.active);
        Assert.Equal(2f, water.Waterbubbles.particleEmitter.minEmission);
        // The spawned ripple is found by its name.
        Assert.Equal(10.2f, GameObject.Find("WaterRipple").transform.position.y);
    }

    [Fact]
    public void OutOfTheWaterTheGogglesComeOffAndBubblesStop()
    {
        var water = Wire<WaterrippleScript>("Water");
        water.Player = player.transform;
        // Emission is preset to 2 so the test shows leaving the water sets it back to 0.
        water.Waterbubbles.particleEmitter.minEmission = 2f;
        // At y 12, Batty is above the water object at the origin.
        player.transform.position = new Vector3(0, 12, 0);
        Loop.Frame();
        Assert.False(water.TaucherBrille.active);
        Assert.Equal(0f, player.WaterGravitation);
        Assert.Equal(0f, water.Waterbubbles.particleEmitter.minEmission);
    }

    [Theory]
    [InlineData(0, 1.2f)]
    [InlineData(1, 0f)]
    [InlineData(2, -0.3f)]
    public void EachWaterLevelHasItsOwnWaterLine(int level, float line)
    {
        var water = Wire<Waterripples>("Water", 0, 5, 0);
        water.Player = player.transform;
        water.KirboshiLevel = level;
        player.Mode = 0;
        // The line is 5 plus the offset for the level. For level 1 that is 5.0, so y 5.05 is
        // outside and 4.95 is inside. Level 0 sits at 6.2 and level 2 at 4.7.
        player.transform.position = new Vector3(0, 5 + line + 0.05f, 0);
        Loop.Frame();
        Assert.False(water.TaucherBrille.active);
        player.transform.position = new Vector3(0, 5 + line - 0.05f, 0);
        Loop.Frame();
        Assert.True(water.TaucherBrille.active);
        // Inside the water, WaterGravitation is 3.
        Assert.Equal(3f, player.WaterGravitation);
    }

    [Fact]
    public void ASwitchRaisesTheWaterToItsLevelAndNoFurther()
    {
        var system = Wire<WaterLevelSystem>("WaterSystem");
        system.CurrentWaterLevel = system.transform;
        system.WaterLevel1.position = new Vector3(0, 1, 0);
        var lever = Wire<WaterLevelSwitch>("Switch", 0, 1, 0);
        Box(lever.gameObject, 1, 1, 1, true);
        lever.WaterObject = system.gameObject;
        // NewWaterLevel 1 selects WaterLevel1, placed at y 1, as the target.
        lever.NewWaterLevel = 1;
        Loop.Frame();
        Assert.Same(system.WaterLevel1, system.CurrentWaterLevel);
        Assert.False(lever.Schalter1.active);
        Assert.True(lever.Schalter2.active);
        Loop.RunSeconds(1);
        // The water is near y 0.5 after one second and settles between 1 and 1.01 after three. So
        // it rises about half a unit per second and stops at the target.
        Assert.InRange(system.transform.position.y, 0.45f, 0.55f);
        Loop.RunSeconds(2);
        Assert.InRange(system.transform.position.y, 1f, 1.01f);
    }

    [Fact]
    public void TheWaterViewWobblesAndDrifts()
    {
        var wobble = Add<UnderWaterWobble>("Wobble");
        wobble.MainCameraObject = wobble.gameObject.AddComponent<Camera>();
        var light = Add<WaterRippleLight>("RippleLight");
        light.proj = light.gameObject.AddComponent<Projector>();
        var drift = Add<Waterdriftscript>("Drift", 0, 3, 0);
        Loop.RunSeconds(1);
        // The drift object sinks below 2.95 from its start at 3 within one second.
        Assert.True(drift.transform.position.y < 2.95f);
        Loop.RunSeconds(1);
        Assert.Equal(1, wobble.FoVDir);
        // At two seconds the field of view is swinging upward; by six seconds it has come back
        // below 60.
        Assert.InRange(wobble.MainCameraObject.fieldOfView, 63f, 65.1f);
        Assert.True(light.proj.fieldOfView < 60f);
        Loop.RunSeconds(4);
        Assert.True(wobble.MainCameraObject.fieldOfView < 60f);
    }
}
