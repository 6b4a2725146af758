using UnityEngine;
using Xunit;

// Job 10: both light fields held at once open Next; leaving a field clears it.
public class LightPuzzleTests : Scene
{
    readonly Shinefieldcontroller controller;
    readonly ShineFieldScript fieldA, fieldB;

    public LightPuzzleTests()
    {
        controller = Wire<Shinefieldcontroller>("ShineFieldController");
        controller.Next.active = false;
        fieldA = Field(0, -5);
        fieldB = Field(1, 5);
    }

    ShineFieldScript Field(int aOrB, float x)
    {
        var field = Add<ShineFieldScript>("ShineField" + aOrB, x, 0, 0);
        Box(field.gameObject, 2, 2, 2, true);
        field.AorB = aOrB;
        field.ShineFieldController = controller.gameObject;
        return field;
    }

    static GameObject Visitor(string tag, float x)
    {
        var g = Make(tag, x, 0, 0);
        g.tag = tag;
        Box(g, 1, 1, 1);
        return g;
    }

    [Fact]
    public void BothFieldsHeldAtOnceOpenNext()
    {
        Visitor("Player", -5);
        Visitor("Wand", 5);
        Loop.Run(2);
        Assert.True(controller.Next.active);
    }

    [Fact]
    public void LeavingAFieldClearsItsFlagAndNextStaysShut()
    {
        var player = Visitor("Player", -5);
        Loop.Frame();
        Assert.Equal(1, controller.A);
        player.transform.position = new Vector3(5, 0, 0);
        Loop.Run(2);
        Assert.Equal(0, controller.A);
        Assert.Equal(1, controller.B);
        Assert.False(controller.Next.active);
    }

    [Fact]
    public void OtherTagsLightNoField()
    {
        Visitor("Untagged", -5);
        Loop.Frame();
        Assert.Equal(0, controller.A);
    }
}
