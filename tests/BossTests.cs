/*
 * Runs the final boss fight frame by frame and checks the mode numbers on the boss and its arms.
 * The constructor builds the boss, both arms with their hand weak points, a body weak point and
 * one boxed dart tagged "Pfeil". Shoot fakes hits by placing the dart on a weak point for one
 * frame and moving it away for the next. Tests then advance the loop by fixed seconds and assert
 * modes, HP, speeds and effect flags. The last test builds its own hand and player and does not
 * use the boss rig.
 */
using UnityEngine;
using Xunit;

// The final boss.
public class BossTests : Scene
{
    readonly FinalBossScript boss;
    readonly MelonArmScript right, left;
    readonly HandWeakPointScript rightWeakPoint, leftWeakPoint;
    readonly BodyWeakPoint bodyWeakPoint;
    /// <summary>
    /// The dart waits at y = -50, well below everything else, whenever it is not on a weak point.
    /// </summary>
    readonly GameObject dart;

    public BossTests()
    {
        boss = Wire<FinalBossScript>("Boss", 0, 20, 0);
        Wire<MelonVoiceScript>(boss.MelonVoiceObject);
        right = Arm(boss.RechterArm, 5, out rightWeakPoint);
        left = Arm(boss.LinkerArm, -5, out leftWeakPoint);
        bodyWeakPoint = Trigger<BodyWeakPoint>("WeakPoint", 0, 10);
        bodyWeakPoint.MyBody = boss.gameObject;
        dart = Make("Dart", 0, -50, 0);
        dart.tag = "Pfeil";
        Box(dart, 0.2f, 0.2f, 0.2f);
    }

    MelonArmScript Arm(GameObject arm, float x, out HandWeakPointScript weakPoint)
    {
        var script = Wire<MelonArmScript>(arm);
        script.MyBoss = boss.gameObject;
        script.MelonVoiceObject = boss.MelonVoiceObject;
        script.StartPosition.position = new Vector3(x, 0, 0);
        weakPoint = Trigger<HandWeakPointScript>("WeakPoint", x, 10);
        weakPoint.MyHand = arm;
        // Arms start inactive here, yet the first test expects both to be active after 5.1 seconds
        // without the test touching them.
        arm.active = false;
        return script;
    }

    /// <summary>
    /// Each hit takes two frames, one on the weak point and one away from it, so the dart never
    /// stays in place across hits; 20 hits take 40 frames.
    /// </summary>
    void Shoot(Component weakPoint, int hits)
    {
        for (int i = 0; i < hits; i++)
        {
            dart.transform.position = weakPoint.transform.position;
            Loop.Frame();
            dart.transform.position = new Vector3(0, -50, 0);
            Loop.Frame();
        }
    }

    [Fact]
    public void ArmsChargeAndGrabAndTwoBrokenArmsStunTheBoss()
    {
        Loop.RunSeconds(5.1f);
        Assert.Equal(0, boss.Mode);
        Assert.True(right.gameObject.active && left.gameObject.active);
        Assert.True(Vector3.Distance(boss.transform.position, boss.StartPosition.position) < 0.01f);
        Loop.RunSeconds(6);
        // Which arm attacks first is not fixed, so the test takes whichever one reports Mode 1 and
        // checks the rest on that arm.
        MelonArmScript picked = right.Mode == 1 ? right : left;
        Assert.Equal(1, picked.Mode);
        Assert.Equal(3f, picked.HandGelenkDrehRichtung);
        Assert.True(picked.HandObject.animation.IsPlaying("Open"));
        Assert.False(picked.SchadensObjekt.active);
        // The attack timeline is Mode 1 at about 11 s, then Mode 2 with the damage object on 3.1 s
        // later, then Mode 0 with wrist direction 1 after 1.5 s more.
        Loop.RunSeconds(3.1f);
        Assert.Equal(2, picked.Mode);
        Assert.True(picked.SchadensObjekt.active);
        Loop.RunSeconds(1.5f);
        Assert.Equal(0, picked.Mode);
        Assert.Equal(1f, picked.HandGelenkDrehRichtung);

        // Twenty hits put the right arm in Mode 3 with smoke and the boss in Mode 1. Three more
        // hits on the broken arm leave the boss in Mode 1.
        Shoot(rightWeakPoint, 20);
        Assert.Equal(3, right.Mode);
        Assert.Equal(1, boss.Mode);
        Assert.True(right.Qualm.particleEmitter.emit);
        Shoot(rightWeakPoint, 3);
        Assert.Equal(1, boss.Mode);
        // Breaking the second arm puts the boss in Mode 3 with smoke. After 5.1 s the boss is back
        // to Mode 0 and phase 0, both arms are back to Mode 0, and the right arm has 20 HP again.
        Shoot(leftWeakPoint, 20);
        Assert.Equal(3, boss.Mode);
        Assert.True(boss.Qualm.particleEmitter.emit);
        Loop.RunSeconds(5.1f);
        Assert.Equal(0, boss.Mode);
        Assert.Equal(0, boss.AktuellePhase);
        Assert.True(right.Mode == 0 && right.HP == 20 && left.Mode == 0);
        Assert.False(boss.Qualm.particleEmitter.emit);
    }

    [Fact]
    public void TheBossTakesDamageOnlyInItsCurrentPhaseAndPhasesSpeedItUpUntilTheArmsSink()
    {
        // Eleven body hits reach Phase 2, with HP reading 20, right arm speed 4 and left wrist
        // direction 2. One more hit still leaves HP at 20 while AktuellePhase lags behind.
        Shoot(bodyWeakPoint, 11);
        Assert.Equal(2, boss.Phase);
        Assert.Equal(20, boss.HP);
        Assert.Equal(4f, right.Speed);
        Assert.Equal(2f, left.HandGelenkDrehRichtung);
        Shoot(bodyWeakPoint, 1);
        Assert.Equal(20, boss.HP);
        // Once AktuellePhase matches, 21 hits advance Phase to 3 with arm speed 8. The same step
        // with AktuellePhase 3 reaches Phase 4, and both arms then report Mode 4.
        boss.AktuellePhase = 2;
        Shoot(bodyWeakPoint, 21);
        Assert.Equal(3, boss.Phase);
        Assert.Equal(8f, left.Speed);
        boss.AktuellePhase = 3;
        Shoot(bodyWeakPoint, 21);
        Assert.Equal(4, boss.Phase);
        Assert.True(right.Mode == 4 && left.Mode == 4);
    }

    [Fact]
    public void TheCutsceneFadesAndEndsInSceneZeroWhileTheMachineBubbles()
    {
        // The cutscene and the machine run side by side. The bubble sound plays by 4.1 s, the fade
        // is on by 20.1 s while loadedLevel still reads -1, and level 0 is loaded by 25.1 s.
        var cutscene = Wire<MelonCutscene1Script>("MelonCutscene");
        cutscene.Fade.active = false;
        var machine = Wire<MelonMachineScript>("MelonMachine");
        Loop.RunSeconds(4.1f);
        Assert.True(machine.Bubblesound.isPlaying);
        Loop.RunSeconds(16);
        Assert.True(cutscene.Fade.active);
        Assert.Equal(-1, Application.loadedLevel);
        Loop.RunSeconds(5);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TheHandHuntsGrabsAndLiftsBattyThenLetsGo()
    {
        var player = Batty();
        // Ground at -3 and Batty at -1.9 give a fixed starting height, and the lift check compares
        // against -1.8 after the grab.
        GameObject.Find("Ground").transform.position = new Vector3(0, -3, 0);
        player.transform.position = new Vector3(0, -1.9f, 0);
        var hand = Wire<HandScript>("Hand", 0.3f, 3, 0);
        hand.gameObject.AddComponent<Animation>();
        Box(hand.gameObject, 1, 1, 1, true);
        hand.Player = player.transform;
        Loop.RunSeconds(0.9f);
        Assert.Equal(1, hand.Mode);
        Assert.Equal(1, player.Stuned);
        Assert.True(hand.animation.IsPlaying("Grabbed"));
        Loop.RunSeconds(0.2f);
        Assert.True(player.transform.position.y > -1.8f);
        Loop.RunSeconds(6.5f);
        Assert.Equal(0, player.Stuned);
        Assert.Equal(0, hand.Mode);
        Assert.True(hand.animation.IsPlaying("HandIdle"));
        // With Batty moved 50 units away, the hand ends up in Mode 2 after 8 s, showing the text
        // bubble and playing HandAua.
        player.transform.position = new Vector3(50, 1, 0);
        Loop.RunSeconds(8);
        Assert.Equal(2, hand.Mode);
        Assert.True(hand.Textbubble.active && hand.animation.IsPlaying("HandAua"));
    }
}
