/*
 * A speech bubble over a character. On the player's touch it picks one of three lines, plays the
 * matching voice clip and types the text one character at a time. It keeps the text shown for 5
 * seconds and then hides it. Update advances the typing, OnGUI draws the box at the character's
 * screen position, and Typing links all three methods.
 */
using UnityEngine;

public class GrantTalkBubble : MonoBehaviour
{
	public int UpsideDown = 0;
	public Texture2D UpsideDownTexture;
	public Texture2D Bubble;
	public GUIText BubbleText;
	/// <summary>
	/// Both values are read again in Start and OnGUI, so later screen size changes are picked up.
	/// </summary>
	public int sWidth = Screen.width;
	public int sHeight = Screen.height;
	public GUIStyle TextAdventureStyle;
	public string Text = "";
	public string TextTyped = "";
	public string FinalTextInput = "";
	public int Typing = 0;
	public float TypeWait;
	/// <summary>
	/// Index of the next character in FinalTextInput. It stays equal to TextTyped.Length while
	/// typing.
	/// </summary>
	public int i = 0; 
	public int Mode = 0;
	public string GoalText = "";
	public GameObject Prize;
	public float Anzeige;
	public Rect rect = new Rect (0, 0, Screen.width / 2, Screen.width / 4);
	public Vector2 offset = new Vector2 (0f, 0.5f);
	public AudioSource TalkSound;
	public AudioSource TalkSound2;
	public AudioSource GrantLine1;
	public AudioSource GrantLine2;
	public AudioSource GrantLine3;
    
		void Start ()
	{           
		sWidth = Screen.width;
		sHeight = Screen.height;
		Text = "";
		// Text and padding scale with the screen. At 1920×1080 the font is 54, left padding 64,
		// top -42 and right 48.
		TextAdventureStyle.fontSize = sHeight / 20;
		TextAdventureStyle.padding.left = sWidth / 30;
		TextAdventureStyle.padding.top = -sWidth / 45;
		TextAdventureStyle.padding.right = sWidth / 40;

		Typing = 0;
		// At a width of 1920 the box is 1280 wide and 384 high.
		rect = new Rect (0, 0, Screen.width / 1.5f, Screen.width / 5);
	}
	
		void Update ()
	{

		if (Typing == 1) {
			if (TextTyped.Length < FinalTextInput.Length) {
				// TypeWait grows 120 per second and a character is added once it passes 1. That
				// gives about 120 characters per second, but never more than one per frame (60 at
				// 60 fps).
				if (TypeWait > 1f) {
					TextTyped = TextTyped + (FinalTextInput [i]);                   
					++i;
					TypeWait = 0;
				}
				TypeWait = TypeWait + 120 * Time.deltaTime;
			} else {
				// After the last character, Anzeige counts seconds. After 5 it clears the text and
				// sets Typing to 0, which hides the box and allows a new line.
				Anzeige = Anzeige + 1 * Time.deltaTime;
				if (Anzeige > 5) {
					TextTyped = "";
					i = 0;
					TypeWait = 0;
					Typing = 0;
				}
			}
		}
		
	}
	
		void OnGUI ()
	{
		sWidth = Screen.width;  
		sHeight = Screen.height;
		if (Typing == 1) {
			offset = new Vector2 (0f, 0.5f);
			// The anchor is 0.5 units above the object in world space.
			var screenPos = Camera.main.WorldToScreenPoint (transform.position + (Vector3)offset);

			if (UpsideDown == 0) {
				rect.x = screenPos.x - rect.width / 2;
				// GUI y runs from the top and screen points from the bottom, so y is flipped.
				// Subtracting the box height puts the box above the point; the other branch puts
				// it one box height below.
				rect.y = Screen.height - screenPos.y - rect.height;
			} else {

				rect.x = screenPos.x - rect.width / 2;
				rect.y = Screen.height - screenPos.y + rect.height;
			}


			// Text is an extra first line. Start sets it to empty, so only the typed line shows
			// unless it is set elsewhere.
			GUI.Box (rect, Text + "\n" + TextTyped, TextAdventureStyle);
		}
	}
    
		void OnTriggerEnter (Collider col)
	{
		// Touches are ignored while a line is being typed or shown.
		if (col.tag == "Player" && Typing == 0) {
			if (Mode == 0) {
				// The integer Range excludes its upper bound, so Zufall is 1, 2 or 3 and one
				// branch always runs.
				int Zufall = UnityEngine.Random.Range (1, 4);  
				if (Zufall == 1) {
					GrantLine1.Play ();
					FinalTextInput = "Laying around in the hot sun like a fried banana. Marvelous!";
				} else if (Zufall == 2) {
					GrantLine2.Play ();
					FinalTextInput = "Marvelous here, isn't it? Tell you what, you have no chance of finding a sunnier place than this!";
				} else if (Zufall == 3) {
					GrantLine3.Play ();
					FinalTextInput = "Ridiculously hot, isn't it? Tell you  what: This game needs a snow world!";
				}
				Typing = 1;
				Anzeige = 0;
			}
		}
	}
}
