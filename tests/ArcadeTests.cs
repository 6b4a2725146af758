/*
 * Plays the arcade shooter through the frame loop. The constructor wires the game manager, the
 * camera, the shooter with its shot prefab and the spawner with its enemy prefab. It then leaves
 * the shooter and spawner inactive, so each test has to start the arcade itself, either through
 * the trigger or through StartArcade. Hit spawns one enemy near the shooter, fires, and waits half
 * a second.
 */
using UnityEngine;
using Xunit;

// The arcade shooter.
public class ArcadeTests : Scene
{
    readonly GameManagerScript manager;
    readonly Playercontrol shooter;
    readonly CameraScript camera;
    readonly GameObject enemy;

    public ArcadeTests()
    {
        manager = Wire<GameManagerScript>("GameManager");
        camera = Wire<CameraScript>("Main Camera");
        camera.target = manager.transform;
        manager.MaincamPac = camera.gameObject;
        // The prize is hidden at the start so the first test can see the manager reveal it.
        manager.Prize.active = false;
        shooter = Wire<Playercontrol>("Shootinator");
        // These are the lane positions: the lane test expects the shooter at y -1 and then at -2.
        shooter.Place2.position = new Vector3(0, -1, 0);
        shooter.Place3.position = new Vector3(0, -2, 0);
        var shot = Add<Shotcontrol>("Shot");
        shot.tag = "80sShot";
        Box(shot.gameObject, 0.1f, 0.1f, 0.1f);
        shot.gameObject.prefab = true;
        shooter.ShotObject = shot.gameObject;
        manager.Shootinator = shooter.gameObject;
        var spawner = Wire<GegnerSpawner>("GegnerSpawner");
        spawner.GameManagementObject = manager.gameObject;
        enemy = Add<Gegnerscript>("Gegner").gameObject;
        Box(enemy, 0.2f, 0.2f, 0.2f, true);
        enemy.prefab = true;
        spawner.Enemy = enemy;
        manager.GegnerSpawner = spawner.gameObject;
        shooter.active = spawner.active = false;
    }

    void Hit()
    {
        // An enemy made by Instantiate needs the manager assigned by hand. At x -0.3 it is close
        // enough for the shot to reach it within the half second, as the score checks show.
        var e = (GameObject)Object.Instantiate(enemy, new Vector3(-0.3f, 0, 0), Quaternion.identity);
        e.GetComponent<Gegnerscript>().GameManagementObject = manager.gameObject;
        Press("Fire1");
        Loop.RunSeconds(0.5f);
    }

    [Fact]
    public void TheTriggerStartsTheArcadeAndTheFourthHitEndsItWithThePrize()
    {
        var trigger = Wire<ArcadeTriggerScript>("ArcadeTrigger");
        Box(trigger.gameObject, 1, 1, 1, true);
        trigger.GameManagerObject = manager.gameObject;
        trigger.MainCam = camera.gameObject;
        var player = Make("Player");
        player.tag = "Player";
        Box(player, 1, 1, 1);
        Loop.Frame();
        Assert.True(shooter.gameObject.active && manager.GegnerSpawner.active);
        Assert.Equal(7, camera.Mode);
        Assert.False(trigger.PlayerPac.active);
        // The trigger is gone once the arcade starts, because == null is true for a destroyed
        // object.
        Assert.True(trigger == null);
        for (int i = 1; i <= 3; i++) Hit();
        Assert.Equal(3, manager.Score);
        Assert.True(manager.Win.isPlaying);
        Assert.True(shooter.gameObject.active);
        Hit();
        // After the fourth hit the manager is destroyed, yet its fields are still read below. The
        // reference stays usable while its comparison with null reports it as destroyed.
        Assert.True(manager == null);
        Assert.False(shooter.gameObject.active);
        Assert.True(manager.Prize.active && manager.PlayerPac.active);
        Assert.Equal(3, camera.Mode);
    }

    [Fact]
    public void ShotsCoolDownAndExpireEnemiesSpawnAndUnshotOnesEscape()
    {
        manager.StartArcade();
        Press("Fire1");
        Press("Fire1");
        Assert.NotNull(GameObject.Find("Shot"));
        Assert.True(shooter.CoolDown < 3.7f);
        Loop.Frame();
        var e = (GameObject)Object.Instantiate(enemy, new Vector3(-0.3f, 0, 0), Quaternion.identity);
        e.GetComponent<Gegnerscript>().GameManagementObject = manager.gameObject;
        Loop.RunSeconds(0.5f);
        Assert.Equal(1, manager.Score);
        Press("Fire1");
        var escaping = (GameObject)Object.Instantiate(enemy, new Vector3(-5, 0, 0), Quaternion.identity);
        escaping.GetComponent<Gegnerscript>().GameManagementObject = manager.gameObject;
        // The shot fired here has expired within 0.7 s. The enemy at x -5 has not escaped yet; it
        // escapes within the next 0.6 s, which plays Lost and adds no score.
        Loop.RunSeconds(0.7f);
        Assert.Null(GameObject.Find("Shot"));
        Assert.False(manager.Lost.isPlaying);
        Loop.RunSeconds(0.6f);
        Assert.True(manager.Lost.isPlaying && escaping == null);
        Assert.Null(GameObject.Find("Gegner"));
        Loop.RunSeconds(0.8f);
        // Within another 0.8 s the spawner has made a new enemy.
        Assert.NotNull(GameObject.Find("Gegner"));
        Assert.Equal(1, manager.Score);
    }

    [Fact]
    public void EachPushMovesOneLane()
    {
        manager.StartArcade();
        Input.SetAxis("Vertical", -1f);
        Loop.Run(10);
        Assert.Equal(new Vector3(0, -1, 0), shooter.transform.position);
        Input.SetAxis("Vertical", 0f);
        Loop.Frame();
        Input.SetAxis("Vertical", -1f);
        Loop.Run(10);
        Assert.Equal(new Vector3(0, -2, 0), shooter.transform.position);
        // Pushing up straight after down, with no neutral frame, gives no move; only a push that
        // follows a released axis moves one lane.
        Input.SetAxis("Vertical", 1f);
        Loop.Run(10);
        Assert.Equal(new Vector3(0, -2, 0), shooter.transform.position);
    }
}
