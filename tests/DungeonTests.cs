/*
 * Plays through the dungeon: three chests each release an armour item that lights one HUD piece,
 * and the door trigger at x = 9 opens only once all three pieces are active. The constructor hides
 * the three HUD pieces, so the door's condition starts out unmet. Visit moves Batty into a
 * trigger, and the tests then assert animations and active flags.
 */
using UnityEngine;
using Xunit;

// The dungeon.
public class DungeonTests : Scene
{
    readonly PlayerScript player;
    readonly DungeonOpenScript door;

    public DungeonTests()
    {
        player = Batty();
        door = Trigger<DungeonOpenScript>("DoorTrigger", 9);
        door.Schwert.active = door.Shield.active = door.Mutze.active = false;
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
            // The item starts hidden. Opening the chest shows it between 0.9 and 1.1 s, which is
            // also when the chest removes itself.
            item.active = false;
            chest.Lichtschein.active = false;
            Visit(player, chest);
            Assert.True(chest.Chest.animation.IsPlaying("Open") && chest.Lichtschein.active);
            Loop.RunSeconds(0.9f);
            Assert.False(item.gameObject.active);
            Loop.RunSeconds(0.2f);
            Assert.True(item.gameObject.active && chest == null);
            // Taking the item turns on its HUD piece, removes the item and plays the coin sound.
            Visit(player, item);
            Assert.True(hud[i].active && item == null);
            Assert.True(player.CollectCoinsSound.isPlaying);
        }
        float z = door.DungeonDoor.position.z;
        // The door slides between 1.65 and 1.75 in z over 2 s and then removes itself.
        Visit(player, door);
        Loop.RunSeconds(2);
        Assert.InRange(door.DungeonDoor.position.z - z, 1.65f, 1.75f);
        Assert.True(door == null);
    }

    [Fact]
    public void TheDoorWaitsForAllThreeItems()
    {
        // With two of the three pieces the door stays in Mode 0, and adding the third switches it
        // to 1.
        door.Schwert.active = door.Shield.active = true;
        Visit(player, door);
        Assert.Equal(0, door.Mode);
        door.Mutze.active = true;
        Visit(player, door);
        Assert.Equal(1, door.Mode);
    }

    [Fact]
    public void TheKingKneelsOnceAndShowsTheExit()
    {
        var king = Trigger<AtlanteankingScript>("King", 3);
        king.gameObject.AddComponent<Animation>();
        king.Exit.active = false;
        Visit(player, king);
        Assert.True(king.animation.IsPlaying("kneel") && king.Exit.active);
        // Kneel plays at speed 0.2. After it is stopped, a second visit does not start it again.
        Assert.Equal(0.2f, king.animation["kneel"].speed);
        king.animation.Stop("kneel");
        Visit(player, king);
        Assert.False(king.animation.IsPlaying("kneel"));
    }
}
