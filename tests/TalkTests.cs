/*
 * Tests the talk bubbles, quest-item pickups and ball-opened gates, with Batty as the player and a
 * tagged main camera. Enter puts Batty on a trigger for one frame, and Leave moves him to x -10
 * for one frame, so each enter or exit fires on its own. GUI.drawn is read to see what the bubble
 * drew.
 */
using UnityEngine;
using Xunit;

// Talk bubbles and quest givers.
public class TalkTests : Scene
{
    readonly PlayerScript player;

    public TalkTests()
    {
        player = Batty();
        Add<Camera>("Main Camera", 0, 2, -10).tag = "MainCamera";
    }

    void Enter(Component giver)
    {
        player.transform.position = giver.transform.position;
        Loop.Frame();
    }

    void Leave()
    {
        player.transform.position = new Vector3(-10, 1, 0);
        Loop.Frame();
    }

    [Fact]
    public void TextTypesOutShowsAndClearsAndTheGoalTextAndPrizeComeOnce()
    {
        var bubble = Trigger<TalkbubbleScript>("Bubble", 3);
        bubble.FinalTextInput = "Hello Batty";
        bubble.GoalText = "Thanks!";
        bubble.Prize.active = false;
        Loop.Frame();
        Enter(bubble);
        Assert.True(bubble.TalkSound.isPlaying);
        Loop.RunSeconds(0.1f);
        // After 0.1 seconds, 1 to 10 characters are typed and form a prefix of the full line, and
        // a drawn box holds them after a newline.
        Assert.InRange(bubble.TextTyped.Length, 1, 10);
        Assert.StartsWith(bubble.TextTyped, "Hello Batty");
        Assert.Contains(GUI.drawn, box => box.Value == "\n" + bubble.TextTyped);
        Loop.RunSeconds(0.2f);
        Assert.Equal("Hello Batty", bubble.TextTyped);
        // About five seconds after the typing ends, the text is cleared and nothing is drawn.
        Loop.RunSeconds(5);
        Assert.Equal(0, bubble.Typing);
        Assert.Equal("", bubble.TextTyped);
        Assert.Empty(GUI.drawn);

        Leave();
        // Setting Mode 1 by hand means the next entry shows the prize, plays the second sound,
        // moves to Mode 2 and swaps in the goal text.
        bubble.Mode = 1;
        Enter(bubble);
        Assert.True(bubble.Prize.active && bubble.TalkSound2.isPlaying);
        Assert.Equal(2, bubble.Mode);
        Assert.Equal("Thanks!", bubble.FinalTextInput);
        // The prize is switched off again so that a second entry proves it is not given twice.
        bubble.Prize.active = false;
        Leave();
        Enter(bubble);
        Assert.False(bubble.Prize.active);
    }

    [Fact]
    public void LeavingResetsTheTyping()
    {
        var bubble = Trigger<TalkbubbleScript>("Bubble", 3);
        bubble.FinalTextInput = "A rather long line of text";
        Loop.Frame();
        Enter(bubble);
        Loop.RunSeconds(0.1f);
        Leave();
        Assert.Equal(0, bubble.Typing);
        Assert.Equal("", bubble.TextTyped);
        // Leaving mid-line resets the typing flag, the typed text and the character index i.
        Assert.Equal(0, bubble.i);
    }

    [Fact]
    public void AnAdventureGiverGivesItsGoalOnlyWhenThePlayersQuestNumberMatches()
    {
        var item = Trigger<AdventureObject>("Item", 6);
        var giver = Trigger<AdventureTextBubble>("Giver", 3);
        giver.MyQuestNumber = 1;
        giver.GoalText = "Well done";
        giver.Prize.active = false;
        Loop.Frame();
        Enter(giver);
        Assert.Equal(0, giver.Mode);
        Assert.False(giver.Prize.active);
        // Picking up the item sets the player's quest number to 1 and removes the item; only after
        // that does the giver with quest number 1 reach Mode 2 and show its prize.
        Enter(item);
        Assert.Equal(1, player.PlayerQuestNumber);
        Assert.True(item == null);
        Leave();
        Enter(giver);
        Assert.Equal(2, giver.Mode);
        Assert.True(giver.Prize.active);
        Assert.Equal("Well done", giver.FinalTextInput);
    }

    [Fact]
    public void GrantSpeaksOneOfHisThreeLines()
    {
        var grant = Trigger<GrantTalkBubble>("Grant", 3);
        Loop.Frame();
        Enter(grant);
        Assert.Equal(1, grant.Typing);
        Assert.True(grant.GrantLine1.isPlaying || grant.GrantLine2.isPlaying || grant.GrantLine3.isPlaying);
        Assert.NotEqual("", grant.FinalTextInput);
    }

    [Fact]
    public void CollectedItemsWakeTheirQuestGiversBubbles()
    {
        var banana = Trigger<Bananascript>("Banana", 3);
        var goblet = Trigger<Gobletscript>("Goblet", 6);
        var box = Trigger<GameBoxCollect>("GameBox", 9);
        var bubbles = new[] { banana.CaptnsTextBubble, goblet.KiwiTextBubble, box.ApeTextBubble };
        // Each linked bubble object gets a bubble script so its Mode can be read after the
        // pickups.
        foreach (var b in bubbles) Wire<TalkbubbleScript>(b);
        banana.BananaHud.active = false;
        Loop.Frame();
        Enter(banana);
        Enter(goblet);
        Enter(box);
        foreach (var b in bubbles) Assert.Equal(1, b.GetComponent<TalkbubbleScript>().Mode);
        Assert.True(banana.BananaHud.active);
        Assert.True(banana == null && goblet == null && box == null);
    }

    [Fact]
    public void OnlyTheBallOpensTheGrateAndTheHoodedEye()
    {
        var grate = Trigger<GitterScript>("Grate", 3);
        var eye = Trigger<HoodedEyeTrigger>("EyeTrigger", 6);
        Wire<TalkbubbleScript>(eye.HoodedTextBubble);
        eye.Auge.active = false;
        // The ball carries a child box named Bally. Batty entering the grate leaves it closed,
        // while the ball reaching it destroys both the grate and the ball.
        var ball = Make("Ball", 0, 5, 0);
        var bally = Make("Bally", 0, 5, 0);
        bally.transform.parent = ball.transform;
        Box(bally, 0.5f, 0.5f, 0.5f);
        Loop.Frame();
        Enter(grate);
        Assert.True(grate != null);
        ball.transform.position = grate.transform.position;
        Loop.Frame();
        Assert.True(grate == null && ball == null);

        var second = Make("Ball", 0, 5, 0);
        // The second ball's child sits at x 6, inside the eye trigger from the start, so one frame
        // destroys both the trigger and the ball and shows the eye.
        var secondBally = Make("Bally", 6, 1, 0);
        secondBally.transform.parent = second.transform;
        Box(secondBally, 0.5f, 0.5f, 0.5f);
        Loop.Frame();
        Assert.True(eye == null && second == null);
        Assert.True(eye.Auge.active);
    }
}
