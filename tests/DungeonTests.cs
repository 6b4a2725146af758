using UnityEngine;
using Xunit;

// Job 8: the dungeon.
public class DungeonTests : Scene
{
    readonly PlayerScript player;
    readonly DungeonOpenScript door;

    public DungeonTests()
    {
        player = Batty();
        door = Wire<DungeonOpenScript>("DoorTrigger", 9, 1, 0);
        Box(door.gameObject, 1, 1, 1, true);
        door.Schwert.active = door.Shield.active = door.Mutze.active = false;
    }

    void Visit(Component thing)
    {
        player.transform.position = thing.transform.position;
        Loop.Frame();
    }

    T Trigger<T>(string name, float x) where T : Component, new()
    {
        var thing = Wire<T>(name, x, 1, 0);
        Box(thing.gameObject, 1, 1, 1, true);
        return thing;
    }

    [Fact]
    public void ChestsGiveThePiecesAndWithAllThreeTheDoorSlidesOpen()
    {
        var hud = new[] { door.Schwert, door.Shield, door.Mutze };
        for (int i = 0; i < 3; i++)
        {
            var chest = Trigger<Chestscript>("Chest" + i, 3);
            var item = Trigger<ArmorItemScript>("Item" + i, 6);
            item.Armorpiece = hud[i];
            chest.Armorpiece = item.gameObject;
            item.active = false;
            chest.Lichtschein.active = false;
            Visit(chest);
            Assert.True(chest.Chest.animation.IsPlaying("Open") && chest.Lichtschein.active);
            Loop.RunSeconds(0.9f);
            Assert.False(item.gameObject.active);
            Loop.RunSeconds(0.2f);
            Assert.True(item.gameObject.active && chest == null);
            Visit(item);
            Assert.True(hud[i].active && item == null);
            Assert.True(player.CollectCoinsSound.isPlaying);
            player.transform.position = Vector3.up;
            Loop.Frame();
        }
        float z = door.DungeonDoor.position.z;
        Visit(door);
        Loop.RunSeconds(2);
        Assert.InRange(door.DungeonDoor.position.z - z, 1.65f, 1.75f);
        Assert.True(door == null);
    }

    [Fact]
    public void TheDoorWaitsForAllThreeItems()
    {
        door.Schwert.active = door.Shield.active = true;
        Visit(door);
        Assert.Equal(0, door.Mode);
        door.Mutze.active = true;
        player.transform.position = Vector3.up;
        Loop.Frame();
        Visit(door);
        Assert.Equal(1, door.Mode);
    }

    [Fact]
    public void TheKingKneelsOnceAndShowsTheExit()
    {
        var king = Trigger<AtlanteankingScript>("King", 3);
        king.gameObject.AddComponent<Animation>();
        king.Exit.active = false;
        Visit(king);
        Assert.True(king.animation.IsPlaying("kneel") && king.Exit.active);
        Assert.Equal(0.2f, king.animation["kneel"].speed);
        king.animation.Stop("kneel");
        player.transform.position = Vector3.up;
        Loop.Frame();
        Visit(king);
        Assert.False(king.animation.IsPlaying("kneel"));
    }
}
