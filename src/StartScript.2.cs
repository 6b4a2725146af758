/*
 * Drives a book menu. The first Jump or Fire1 press plays the open animation, and horizontal input
 * then turns pages to change LevelCount. While no book animation plays, the page object for the
 * current LevelCount is shown. Confirming a page whose LevelCount is at most ClearedWorlds + 1
 * starts the fade script, hides the arrows and sets StartLevel. The camera then drifts toward
 * Anschaupunkt until a scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class StartScript : MonoBehaviour
{
    public float damping = 5F;
    public Transform CurrentCamPoint;
    public int Mode;
    public GameObject Book;
    public Transform Anschaupunkt;
    public int LevelCount = 1;
    public float StartLevel;
    public GameObject Level1;
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;
    public AudioSource OpenBook;
    public AudioSource FlipPage;
    public GameObject FadeObject;
    public GameObject ArrowAnimation;

    public virtual void Start()
    {
        // Creating the key here lets Update's HasKey check pass on a first run, so page 1 can be
        // started (1 <= 0 + 1).
        if (PlayerPrefs.HasKey("ClearedWorlds"))
        {
        }
        else
            PlayerPrefs.SetInt("ClearedWorlds", 0); // Create variable in case it doesn´t exist
        // Slowed so that opening takes about 20 times as long as normal and page turns about 10
        // times as long.
        Book.animation["open"].speed = 0.05F; // Normal Speed == 1
        Book.animation["pageturn"].speed = 0.1F; // Normal Speed == 1
        Book.animation["pageturn2"].speed = 0.1F;
    }

    public virtual void Update()
    {
        // val is only compared against the page objects' active flags.
        bool val = true;
        if ((Mode == 0 && Input.GetButtonDown("Jump")) || (Mode == 0 && Input.GetButtonDown("Fire1")))
        {
            OpenBook.Play();
            Book.animation.Play("open");
            Mode = 1;
        }
        // Once StartLevel is positive, the menu branch is skipped, so no page turns or new
        // selections happen during the transition.
        if (!(StartLevel <= 0))
        {
            // The camera moves here at a fifth of the menu's damping, so the approach is slower.
            this.transform.position = Vector3.Lerp(this.transform.position, Anschaupunkt.position, Time.deltaTime * damping / 5);
            StartLevel += 1 * Time.deltaTime;
            // StartLevel starts at 1 and grows by 1 per second, so the scene loads about two
            // seconds after confirming. Only pages 1 and 2 lead to a scene.
            if (Level1.active == val && !(StartLevel <= 3))
                Application.LoadLevel(1);
            if (Level2.active == val && !(StartLevel <= 3))
                Application.LoadLevel(2);
        }
        else if (Mode == 1)
        {
            if ((Input.GetButtonDown("Jump") && !Book.animation.IsPlaying("open") && !Book.animation.IsPlaying("pageturn") && !Book.animation.IsPlaying("pageturn2")) || (Input.GetButtonDown("Fire1") && !Book.animation.IsPlaying("open") && !Book.animation.IsPlaying("pageturn") && !Book.animation.IsPlaying("pageturn2")))
                if (PlayerPrefs.HasKey("ClearedWorlds"))
                {
                    int Clearedworldsvariable = PlayerPrefs.GetInt("ClearedWorlds");
                    // Example: with ClearedWorlds at 1, pages 1 and 2 can be started and page 3
                    // cannot.
                    if (LevelCount <= Clearedworldsvariable + 1)
                    {
                        FadeScript fadescript = (FadeScript)FadeObject.GetComponent(typeof(FadeScript));
                        ArrowAnimation.active = false;
                        fadescript.sceneStarting = true;
                        StartLevel = 1;
                    }
                }
            // All page objects are hidden while any book animation plays, and the current one
            // returns once the animations stop.
            if (!Book.animation.IsPlaying("open") && !Book.animation.IsPlaying("pageturn") && !Book.animation.IsPlaying("pageturn2"))
            { // Level Switching
                if (LevelCount == 1)
                    Level1.active = true;
                else if (LevelCount == 2)
                    Level2.active = true;
                else if (LevelCount == 3)
                    Level3.active = true;
                else if (LevelCount == 4)
                    Level4.active = true;
                else if (LevelCount == 5)
                    Level5.active = true;
            }
            else
            {
                Level1.active = false;
                Level2.active = false;
                Level3.active = false;
                Level4.active = false;
                Level5.active = false;
            }
            // The camera eases toward CurrentCamPoint, covering a damping-scaled fraction of the
            // gap each frame.
            this.transform.position = Vector3.Lerp(this.transform.position, CurrentCamPoint.position, Time.deltaTime * damping);
            if (!Book.animation.IsPlaying("open"))
            {
                float x = Input.GetAxisRaw("Horizontal"); // Gives -1 or 1
                // Tilting right past 0.8 turns forward unless LevelCount is 2, so from the default
                // of 1 it can reach 2 but not go past it.
                if (!(x <= 0.8f) && LevelCount != 2)
                {
                    // GetAxisRaw stays high while the stick is held. Without this check,
                    // LevelCount would rise every frame instead of once per turn.
                    if (!Book.animation.IsPlaying("pageturn"))
                    {
                        FlipPage.Play();
                        Book.animation.Play("pageturn");
                        LevelCount += 1;
                    }
                }
                else if (!(x >= -0.8f) && LevelCount != 1 && !Book.animation.IsPlaying("pageturn2"))
                {
                    // Backward turns stop at LevelCount 1 and wait for pageturn2 to finish.
                    FlipPage.Play();
                    Book.animation.Play("pageturn2");
                    LevelCount -= 1;
                }
            }
        }
    }

    public void Main()
    {
    }
}
