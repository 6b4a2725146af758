/*
 * Times the alpha ramps of the credits fades and checks that each one hands over to its next GUI
 * texture or object. Each test builds its subject, turns off whatever it should reveal, runs the
 * loop for fixed seconds and compares alpha ranges. A component comparing equal to null marks that
 * it has removed itself, and its fields are still read afterwards.
 */
using UnityEngine;
using Xunit;

// Credits and fades.
public class CreditsTests : Scene
{
    [Fact]
    public void CreditsFadeInAndOutThenHandOnAndTheLastStartsTheAfterCreditsScene()
    {
        var credits = Wire<CreditsFade>("Credits");
        credits.NextmyGUItexture.active = false;
        var black = Wire<BlackToTransFade>("BlackToTrans");
        black.NextmyGUItexture.active = false;
        // Both fades are near half alpha at 2.5 s. By 5.1 s BlackToTrans is gone and has shown its
        // next texture, while Credits is near full alpha and still present. Five seconds later
        // Credits is back near zero and has handed on.
        Loop.RunSeconds(2.5f);
        Assert.InRange(credits.myGUItexture.color.a, 0.45f, 0.55f);
        Assert.InRange(black.myGUItexture.color.a, 0.45f, 0.55f);
        Loop.RunSeconds(2.6f);
        Assert.True(black == null && black.NextmyGUItexture.active);
        Assert.InRange(credits.myGUItexture.color.a, 0.95f, 1f);
        Assert.True(credits != null);
        Loop.RunSeconds(5);
        Assert.True(credits == null && credits.NextmyGUItexture.active);
        Assert.InRange(credits.myGUItexture.color.a, 0f, 0.05f);
        // loadedLevel still reads -1 at this point, and one frame with AfterCredits added changes
        // it to 3.
        Assert.Equal(-1, Application.loadedLevel);
        Add<AfterCreditsCutscenetransformation>("AfterCredits");
        Loop.Frame();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void CreditObjectsFadeInThenOutThenShowTheNextThing()
    {
        var thing = Wire<CreditsObjectFade>("CreditObject");
        thing.gameObject.AddComponent<Renderer>();
        thing.NextThingy.active = false;
        // Alpha is about 0.5 at 0.5 s and between 0.85 and 0.95 in Mode 1 at 1.1 s. It is exactly
        // 0 one second later, and only then is NextThingy active.
        Loop.RunSeconds(0.5f);
        Assert.InRange(thing.renderer.material.color.a, 0.4f, 0.6f);
        Loop.RunSeconds(0.6f);
        Assert.Equal(1, thing.Mode);
        Assert.InRange(thing.renderer.material.color.a, 0.85f, 0.95f);
        Assert.False(thing.NextThingy.active);
        Loop.RunSeconds(1);
        Assert.Equal(0f, thing.renderer.material.color.a);
        Assert.True(thing.NextThingy.active);
    }

    [Fact]
    public void CutsceneTextTypesWithAShadow()
    {
        Add<Camera>("Main Camera").tag = "MainCamera";
        var text = Wire<CutsceneText>("CutsceneText");
        text.FinalTextInput = "The end";
        // After 0.2 s between one and six of the seven characters are typed, and after 1.2 s the
        // whole string is. Two draws are recorded, the first at x = 2, and the style's top padding
        // is 512.
        Loop.RunSeconds(0.2f);
        Assert.InRange(text.TextTyped.Length, 1, 6);
        Loop.RunSeconds(1);
        Assert.Equal("The end", text.TextTyped);
        Assert.Equal(2, GUI.drawn.Count);
        Assert.Equal(2f, GUI.drawn[0].Key.x);
        Assert.Equal(512, text.TextAdventureStyle.padding.top);
    }

    [Fact]
    public void StartFadeFadesTheBatToBlackAndSceneStartingToClear()
    {
        var fade = Wire<PlayerFadeHelperScript>("PlayerFadeHelper");
        // BatTexture13 alpha is 0 right after StartFade. At 10 s sceneEnding is true with
        // BatTexture7 at 0.8 to 0.9, and by 20 s it is false with BatTexture13 near 1. Setting
        // sceneStarting afterwards keeps it true through 19 s and clears it by 21 s, with alpha
        // equal to clear's.
        fade.StartFade();
        Assert.Equal(0f, fade.BatTexture13.renderer.material.color.a);
        Loop.RunSeconds(10);
        Assert.True(fade.sceneEnding);
        Assert.InRange(fade.BatTexture7.renderer.material.color.a, 0.8f, 0.9f);
        Loop.RunSeconds(10);
        Assert.False(fade.sceneEnding);
        Assert.InRange(fade.BatTexture13.renderer.material.color.a, 0.98f, 0.99f);
        fade.sceneStarting = true;
        Loop.RunSeconds(19);
        Assert.True(fade.sceneStarting);
        Loop.RunSeconds(2);
        Assert.False(fade.sceneStarting);
        Assert.Equal(Color.clear.a, fade.BatTexture13.renderer.material.color.a);
    }
}
