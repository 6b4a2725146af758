/*
 * Shows a speech bubble above its object after the player enters its trigger, typing
 * FinalTextInput one character at a time under the fixed Text line. Typing set to 1 drives both
 * the typewriter in Update and the drawing in OnGUI. Entering in Mode 1, which PlayerScript's
 * CheckCoins sets at five coins, switches the text to GoalText, activates Prize and moves to Mode
 * 2. Leaving the trigger or showing the text for five seconds clears the bubble.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class TalkbubbleScript : MonoBehaviour
{
    public int UpsideDown;
    public Texture2D UpsideDownTexture;
    public Texture2D Bubble;
    public GUIText BubbleText;
    public int sWidth = Screen.width;
    public int sHeight = Screen.height;
    public GUIStyle TextAdventureStyle;
    public string Text = string.Empty;
    public string TextTyped = string.Empty;
    public string FinalTextInput = string.Empty;
    public int Typing;
    public float TypeWait;
    public int i;
    public int Mode;
    public string GoalText = string.Empty;
    public GameObject Prize;
    public float Anzeige;
    public Rect rect = new Rect(0, 0, Screen.width / 2, Screen.width / 4);
    public Vector2 offset = new Vector2(0, .5F);
    public AudioSource TalkSound;
    public AudioSource TalkSound2;

    public void Start()
    {
        sWidth = Screen.width;
        sHeight = Screen.height;
        Text = string.Empty;
        // Style sizes follow the screen; for example, a 1080-pixel-high screen gives a font size
        // of 54.
        TextAdventureStyle.fontSize = sHeight / 20;
        TextAdventureStyle.padding.left = sWidth / 30;
        TextAdventureStyle.padding.top = 0 - sWidth / 45;
        TextAdventureStyle.padding.right = sWidth / 40;
        Typing = 0;
        if (UpsideDown == 1)
            TextAdventureStyle.normal.background = UpsideDownTexture;
        // Example: a 1920-wide screen gives a 1280 by 384 bubble.
        rect = new Rect(0, 0, Screen.width / 1.5F, Screen.width / 5);
    }

    public void Update()
    {
        if (Typing == 1)
            if (TextTyped.Length < FinalTextInput.Length)
            {
                // TypeWait gains 120 per second, so at 60 fps it gains 2 per frame and a character
                // is added nearly every frame.
                if (!(TypeWait <= 1))
                {
                    // i always equals TextTyped's length, because both are reset together.
                    TextTyped = TextTyped + FinalTextInput[i];
                    i++;
                    TypeWait = 0;
                }
                TypeWait += 120 * Time.deltaTime;
            }
            else
            {
                // Once the text is complete, the bubble stays for about five seconds, then clears
                // and stops typing.
                Anzeige += 1 * Time.deltaTime;
                if (!(Anzeige <= 5))
                {
                    TextTyped = string.Empty;
                    i = 0;
                    TypeWait = 0;
                    Typing = 0;
                }
            }
    }

    public void OnGUI()
    {
        sWidth = Screen.width;
        sHeight = Screen.height;
        if (Typing == 1)
        {
            offset = new Vector2(0, 0.5F);
            var v = Camera.main.WorldToScreenPoint(transform.position + (Vector3)offset);
            if (UpsideDown == 0)
            {
                rect.x = v.x - rect.width / 2;
                // Screen points count y upward while GUI rects count downward, hence the flip. A
                // normal bubble ends at the point; an upside-down one starts one bubble height
                // below it.
                rect.y = Screen.height - v.y - rect.height;
            }
            else
            {
                rect.x = v.x - rect.width / 2;
                rect.y = Screen.height - v.y + rect.height;
            }
            GUI.Box(rect, Text + "\n" + TextTyped, TextAdventureStyle);
        }
    }

    //When touched within a Trigger ...
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
            if (Mode == 0)
            {
                // The sound plays only if no bubble is showing. Resetting Anzeige on entry
                // restarts the display time.
                if (Typing == 0)
                    TalkSound.Play();
                Typing = 1;
                Anzeige = 0;
            }
            else if (Mode == 1)
            {
                if (Typing == 0)
                    TalkSound2.Play();
                // Runs once, because Mode moves on to 2 right after.
                FinalTextInput = GoalText;
                Prize.active = true;
                Mode = 2;
                Typing = 1;
                Anzeige = 0;
            }
            else if (Mode == 2)
            {
                if (Typing == 0)
                    TalkSound.Play();
                Typing = 1;
                Anzeige = 0;
            }
    }

    public void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            // Clearing the typed text makes the next entry retype from the first character.
            TextTyped = string.Empty;
            i = 0;
            TypeWait = 0;
            Typing = 0;
        }
    }

    public void Main()
    {
    }
}
