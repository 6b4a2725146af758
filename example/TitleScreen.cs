/*
 * Builds the title screen's object tree in the static scene and hands the pieces to the scripts.
 * The tree holds a book whose five page children start hidden, with the first two carrying a
 * LevelScript, an inactive arrow group, a fade object, and a camera whose StartScript holds
 * references to all of them. The public fields let the host read the same objects the scripts
 * change.
 */
using UnityEngine;

// The title screen's objects, wired as its scene wires them: the host's part only, src/'s scripts decide.
public class TitleScreen
{
    public StartScript start;
    public GameObject book, arrows, fade;
    public GameObject[] pages = new GameObject[5];
    public LevelScript[] levels = new LevelScript[2];

    public TitleScreen()
    {
        book = new GameObject("Book");
        book.AddComponent<Animation>();
        arrows = new GameObject("ArrowAnimation");
        var arrowAnimation = arrows.AddComponent<ArrowAnimation>();
        arrowAnimation.Arrow1 = Child(arrows, "Arrow1", true);
        arrowAnimation.Arrow2 = Child(arrows, "Arrow2", false);
        // Deactivating the group also stops Arrow1 from running, though Arrow1's own flag stays
        // true, until a script turns the group on.
        arrows.active = false;
        fade = new GameObject("Fade");
        fade.AddComponent<GUITexture>();
        fade.AddComponent<FadeScript>();
        for (int i = 0; i < 5; i++)
        {
            pages[i] = Child(book, "Level" + (i + 1), false);
            // Only pages 1 and 2 get a LevelScript, and levels has two slots to match.
            if (i >= 2) continue;
            levels[i] = pages[i].AddComponent<LevelScript>();
            levels[i].Level = i + 1;
            levels[i].Levelname = Child(pages[i], "Levelname", false);
            levels[i].LevelnameUnknown = Child(pages[i], "LevelnameUnknown", true);
            levels[i].LevelBild = Child(pages[i], "LevelBild", false);
            levels[i].LevelBildBW = Child(pages[i], "LevelBildBW", true);
            levels[i].Hakchen = Child(pages[i], "Hakchen", false);
        }
        // The MainCamera tag is what lets Camera.main find this camera.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        start = camera.AddComponent<StartScript>();
        start.Book = book;
        start.Level1 = pages[0]; start.Level2 = pages[1]; start.Level3 = pages[2]; start.Level4 = pages[3]; start.Level5 = pages[4];
        start.CurrentCamPoint = new GameObject("CamPoint").transform;
        start.Anschaupunkt = new GameObject("Anschaupunkt").transform;
        start.OpenBook = camera.AddComponent<AudioSource>();
        // Both sounds share one AudioSource.
        start.FlipPage = start.OpenBook;
        start.FadeObject = fade;
        start.ArrowAnimation = arrows;
        new GameObject("StartButton").AddComponent<StartButtonScript>().AnimationArrows = arrows;
        new GameObject("Help").AddComponent<HelpControlStuff>();
        new GameObject("Cursor").AddComponent<CursorScript>();
    }

    public bool BookMoving
    {
        // Each clip stops on its own once Animation.Advance takes its time past its length, which
        // ends this property's true state.
        get { return book.animation.IsPlaying("open") || book.animation.IsPlaying("pageturn") || book.animation.IsPlaying("pageturn2"); }
    }

    public static GameObject Child(GameObject parent, string name, bool active)
    {
        var child = new GameObject(name) { active = active };
        child.transform.parent = parent.transform;
        return child;
    }
}
