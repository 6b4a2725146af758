/*
 * Covers the mansion's switch-code laboratory, the ghost key and its doors, the patrolling ghost,
 * the wrong door and the Count Macula trigger. Most tests place trigger objects along x in 3-unit
 * steps. Visit moves Batty into a trigger for one frame and back out for another, so each enter
 * and exit fires once. The assertions read script fields, playing sounds and animations, and
 * Unity's null comparison for objects that destroy themselves.
 */
using UnityEngine;
using Xunit;

// The mansion.
public class MansionTests : Scene
{
    readonly PlayerScript player;

    public MansionTests() { player = Batty(); }

    /// <summary>
    /// Builds the experiment with four switch triggers at x 3, 6, 9 and 12, numbered 1 to 4 and
    /// linked both ways. It then runs one frame so the scripts start before the first visit. The
    /// second-state object on each switch starts off so the tests can see it turn on.
    /// </summary>
    ExperimentSwitchScript[] Laboratory(out HankenSteinScript hankenstein)
    {
        var experiment = Wire<ExperimentScript>("Experiment");
        hankenstein = Wire<HankenSteinScript>(experiment.Hankenstein);
        var switches = new ExperimentSwitchScript[4];
        for (int i = 0; i < 4; i++)
        {
            switches[i] = Trigger<ExperimentSwitchScript>("Switch" + (i + 1), 3 * (i + 1));
            switches[i].MyNumber = i + 1;
            switches[i].ExperimentObject = experiment.gameObject;
            switches[i].Schalter2.active = false;
        }
        experiment.Schalter1 = switches[0].gameObject;
        experiment.Schalter2 = switches[1].gameObject;
        experiment.Schalter3 = switches[2].gameObject;
        experiment.Schalter4 = switches[3].gameObject;
        Loop.Frame();
        return switches;
    }

    [Fact]
    public void Code1432WakesHankenstein()
    {
        HankenSteinScript hankenstein;
        var switches = Laboratory(out hankenstein);
        // Visiting the switches in the order 1, 4, 3, 2 enters the code 1432; the index is n - 1
        // because the array is zero-based.
        foreach (int n in new[] { 1, 4, 3, 2 }) Visit(player, switches[n - 1]);
        Assert.True(hankenstein.animation.IsPlaying("animation"));
        Assert.Equal(0.05f, hankenstein.animation["animation"].speed);
        Assert.True(switches[1].Click.isPlaying && switches[1].BlitzKugel2.active);
    }

    [Fact]
    public void AWrongCodeResetsTheSwitchesWithAThreeSecondLockout()
    {
        HankenSteinScript hankenstein;
        var switches = Laboratory(out hankenstein);
        // The sequence 1234 is wrong, so the code string is cleared and switch 4 is back in its
        // first state.
        foreach (int n in new[] { 1, 2, 3, 4 }) Visit(player, switches[n - 1]);
        Assert.False(hankenstein.animation.IsPlaying("animation"));
        var experiment = switches[0].ExperimentObject.GetComponent<ExperimentScript>();
        Assert.Equal("", experiment.Code);
        Assert.True(switches[3].Schalter1.active && !switches[3].Schalter2.active);
        // A visit during the lockout adds nothing, so Count stays 0; after 3 seconds the next
        // visit records "1".
        Visit(player, switches[0]);
        Assert.Equal(0, experiment.Count);
        Loop.RunSeconds(3);
        Visit(player, switches[0]);
        Assert.Equal("1", experiment.Code);
    }

    [Fact]
    public void TheGhostKeyUnlocksItsDoorsAndALockedDoorStaysShut()
    {
        var door1 = Trigger<MansionDoorScript>("Door1", 3);
        var door2 = Trigger<MansionDoorScript>("Door2", 6);
        door1.gameObject.AddComponent<Animation>();
        door2.gameObject.AddComponent<Animation>();
        var key = Trigger<GhostKeyScript>("Key", 9);
        Loop.Frame();
        // Without the key, the door stays shut and its lock stays shown.
        Visit(player, door1);
        Assert.False(door1.animation.IsPlaying("Open"));
        Assert.True(door1.Lock.active);
        key.Door1 = door1.gameObject;
        // The key is linked only to door 1, so door 2 stays locked after the pickup.
        key.Door2 = null;
        Visit(player, key);
        Assert.True(key == null && player.CollectCoinsSound.isPlaying);
        Visit(player, door2);
        Assert.False(door2.animation.IsPlaying("Open"));
        Visit(player, door1);
        Assert.True(door1.animation.IsPlaying("Open") && door1.DoorSound.isPlaying);
        Assert.False(door1.Lock.active);
        Assert.Equal(2, door1.DoorUnlocked);
        Assert.Equal(0.06f, door1.animation["Open"].speed);
    }

    [Fact]
    public void TheGhostWalksItsRoundSendsBattyBackAndVanishesInTheLight()
    {
        var ghost = Trigger<GhostBananaScript>("Ghost", 0, 1, 5);
        // Each checkpoint gets a trigger box and the GhostCheckpoint tag. Only the first two are
        // moved, and the ghost starts heading for the first one at z 6, one unit ahead of it.
        var points = new[] { ghost.CheckPoint1, ghost.CheckPoint2, ghost.CheckPoint3, ghost.CheckPoint4 };
        for (int i = 0; i < 4; i++)
        {
            points[i].name = "Checkpoint" + (i + 1);
            points[i].tag = "GhostCheckpoint";
            Box(points[i].gameObject, 0.5f, 0.5f, 0.5f, true);
        }
        points[0].position = new Vector3(0, 1, 6);
        points[1].position = new Vector3(0, 1, 10);
        ghost.AktuellerChekpoint = points[0];
        ghost.Player = player.transform;
        ghost.Reseter.position = new Vector3(0, 1, -5);
        Wire<CameraScript>(ghost.CameraObject).target = player.transform;
        // Within 1.5 seconds the ghost reaches checkpoint 1 and switches its target to checkpoint
        // 2 at z 10.
        Loop.RunSeconds(1.5f);
        Assert.Same(points[1], ghost.AktuellerChekpoint);
        Assert.True(ghost.transform.position.z > 6.2f);

        // Putting Batty on the ghost sends him to the resetter point at z -5 and sets the camera
        // to mode 9.
        player.transform.position = ghost.transform.position;
        Loop.Frame();
        Assert.Equal(new Vector3(0, 1, -5), player.transform.position);
        Assert.Equal(9, ghost.CameraObject.GetComponent<CameraScript>().Mode);

        // A box tagged as light, placed at the ghost's z, starts the vanishing; 0.2 seconds later
        // the ghost is destroyed.
        var light = Make("Light", 0, 1, ghost.transform.position.z);
        light.tag = "Lichtschein";
        Box(light, 1, 1, 1);
        Loop.Frame();
        Assert.Equal(1, ghost.Mode);
        Assert.True(ghost.VanishSound.isPlaying && ghost.GhostBanananimation.animation.IsPlaying("Vanishing"));
        Loop.RunSeconds(0.2f);
        Assert.True(ghost == null);
    }

    [Fact]
    public void TheWrongDoorSendsBattyBackWithTheNormalCamera()
    {
        var wrong = Trigger<WrondDoorScript>("WrongDoor", 3);
        wrong.Player = player.transform;
        wrong.Reseter.position = new Vector3(0, 1, -5);
        // The camera starts in mode 2 so that its switch back to mode 1 and to the reset camera
        // point can be seen.
        var camera = wrong.CameraObject.AddComponent<CameraScript>();
        camera.Mode = 2;
        camera.target = player.transform;
        player.transform.position = wrong.transform.position;
        Loop.Frame();
        Assert.Equal(1, camera.Mode);
        Assert.Same(wrong.Resetcampoint, camera.CurrentCamPoint);
        Assert.Equal(new Vector3(0, 1, -5), player.transform.position);
    }

    [Fact]
    public void CountMaculaAppearsWithAThunderFlashAndTheCandlesAndEyesFlicker()
    {
        var count = Trigger<CountMaculatrigger>("CountTrigger", 3);
        var thunder = Wire<Thunderscript>(count.ThunderObject);
        count.CountMacula.active = false;
        // The candle needs a Light component, because the test reads its intensity.
        var candle = Add<kerzenflacker>("Candle");
        candle.gameObject.AddComponent<Light>();
        var eyes = Wire<BlinzelScript>("Eyes");
        // A distinct texture lets Assert.Same tell the closed-eye texture apart from any other.
        eyes.AugenZuTexture = new Texture();
        Visit(player, count);
        Assert.True(count.CountMacula.active && thunder.ThunderLight.active && thunder.ThunderSound.isPlaying);
        Assert.True(count == null);
        Loop.RunSeconds(1);
        Assert.False(thunder.ThunderLight.active);
        // After one second the intensity lies between 4.85 and 5.2 but is not exactly 5.2, showing
        // that it has flickered.
        Assert.InRange(candle.light.intensity, 4.85f, 5.2f);
        Assert.NotEqual(5.2f, candle.light.intensity);
        // By about 4.1 seconds the eyes have blinked and show the closed texture.
        Loop.RunSeconds(3.1f);
        Assert.Same(eyes.AugenZuTexture, eyes.Auge1.renderer.material.mainTexture);
    }
}
