/*
 * Covers the beach quest: coin pickups with the HUD and Jacques, and balloons carried to the beach
 * chair. The constructor sets up Batty and Jacques's talk bubble and runs one frame. Pickup places
 * a tagged object with a box at a given point, usually on Batty, so the next frame collects it.
 */
using UnityEngine;
using Xunit;

// The beach quest.
public class BeachTests : Scene
{
    readonly PlayerScript player;
    readonly TalkbubbleScript jacques;

    public BeachTests()
    {
        player = Batty();
        jacques = Wire<TalkbubbleScript>(player.JacquesTextBubble);
        Loop.Frame();
    }

    static T Pickup<T>(string tag, Vector3 at) where T : Component, new()
    {
        var thing = Wire<T>(tag, at.x, at.y, at.z);
        thing.tag = tag;
        Box(thing.gameObject, 0.5f, 0.5f, 0.5f, true);
        return thing;
    }

    [Fact]
    public void CoinsCountOnTheHudAndTheFifthWakesJacques()
    {
        for (int coin = 1; coin <= 5; coin++)
        {
            var c = Pickup<Ballooncoins>("Coin", player.transform.position);
            Loop.Frame();
            Assert.True(c == null);
            Assert.Equal(coin, player.GoldCoins);
            Assert.True(player.CollectCoinsSound.isPlaying);
            // Only the display for the current count is on: Coinanzeige2 at the second coin alone,
            // and after five coins Coinanzeige5 but not Coinanzeige4.
            Assert.Equal(coin == 2, player.Coinanzeige2.active);
            Assert.Equal(coin == 5 ? 1 : 0, jacques.Mode);
        }
        Assert.True(player.Coinanzeige5.active);
        Assert.False(player.Coinanzeige4.active);
    }

    [Fact]
    public void OneBalloonAtATimeIsCarriedAndDeliveredAndAllFourRaiseTheChairWithBatty()
    {
        var chair = Wire<BeachchairScript>("Chair", 5, 0.25f, 0);
        Box(chair.gameObject, 2, 0.5f, 2);
        Box(chair.gameObject, 2, 3, 2, true);
        chair.Player = player.gameObject;
        chair.Balloon1.active = chair.Balloon2.active = chair.Balloon3.active = chair.Balloon4.active = false;
        var first = Pickup<BalloonScript>("Balloon1", player.transform.position);
        // Both balloons overlap Batty, yet only the first is taken and parented, while the second
        // stays where it is.
        var second = Pickup<BalloonScript>("Balloon2", player.transform.position + Vector3.forward * 0.3f);
        Loop.Frame();
        Assert.Equal(1, player.CarringBallon);
        Assert.Same(player.transform, first.transform.parent);
        Assert.Null(second.transform.parent);

        Input.SetAxis("Horizontal", 1f);
        while (first != null) Loop.Frame();
        Input.SetAxis("Horizontal", 0f);
        Assert.True(chair.Balloon1.active);
        Assert.Equal(0, player.CarringBallon);
        Assert.Equal(0.25f, chair.transform.position.y, 3);

        var bobbing = Add<SchwebeScript>("Schwebe", 0, 5, 0);
        chair.Balloon2.active = chair.Balloon3.active = chair.Balloon4.active = true;
        float battyY = player.transform.position.y;
        // The bobbing object that started at y 5 has sunk to between 4.85 and 4.9 after a second.
        // With all four balloons, the chair rises above 1.75 within two seconds and lifts Batty by
        // more than 1.5.
        Loop.RunSeconds(1);
        Assert.InRange(bobbing.transform.position.y, 4.85f, 4.9f);
        Loop.RunSeconds(1);
        Assert.True(chair.transform.position.y > 1.75f);
        Assert.True(player.transform.position.y > battyY + 1.5f);
    }
}
