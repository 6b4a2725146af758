/*
 * Shows a speech bubble above this object that types out FinalTextInput one character at a time
 * after the player enters its trigger. OnTriggerEnter chooses what happens from Mode and the
 * player's quest number, then sets Typing to 1. Update advances the typed text and, once it is
 * complete, clears it after about three seconds. OnGUI draws the bubble at the object's screen
 * position while Typing is 1.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AdventureTextBubble : MonoBehaviour {

	public Texture2D Bubble;
	public GUIText BubbleText;
	
	public int sWidth = Screen.width;
	public int sHeight = Screen.height;

	public GUIStyle TextAdventureStyle;
	
	public string Text = String.Empty;
	public string TextTyped = String.Empty;
	public string FinalTextInput = String.Empty;
	
	public int Typing;
	public float TypeWait = 0f;
	public int i;

	public int MyQuestNumber;
	public int Mode;
	public string GoalText = String.Empty;
	public GameObject Prize;
	public float Anzeige;
	
	public Rect rect = new Rect(0,0,Screen.width/2,Screen.width/4);
	public Vector2 offset = new Vector2(0, 0.5f);
	
	public AudioSource TalkSound, TalkSound2;

	public void Start () {
	
	sWidth = Screen.width;
	sHeight = Screen.height;
	Text = String.Empty;
	TextAdventureStyle.fontSize = sHeight/25;
		
	TextAdventureStyle.padding.left = sWidth/30;
	TextAdventureStyle.padding.top = -sWidth/45;
	TextAdventureStyle.padding.right = sWidth/40;

	Typing = 0;
	}

	public void Update () {
		

	if(Typing == 1){
		if(TextTyped.Length < FinalTextInput.Length){
			// TypeWait rises by 60 per second and must exceed 1, so at 60 fps a character is added
			// about every second frame, roughly 30 a second.
			if(TypeWait <= 1f){}
			else{
		
				TextTyped += FinalTextInput[i];  // Adding a character to TextTyped
				i++;						     // incrementing by 1
				TypeWait = 0f;
			}
				TypeWait += (60f * Time.deltaTime);
		}
		else
		{
		
			// Anzeige counts seconds since the last trigger entry; after more than 3 the typed
			// text and counters are reset and Typing goes back to 0, hiding the bubble.
			Anzeige += (1f * Time.deltaTime);
			
			if (Anzeige <= 3.0f){}
			else
			{
			TextTyped = String.Empty;
			i = 0;
			TypeWait = 0f;
			Typing = 0;}
		}	
		}
	}
	
		public void OnGUI () {
	
	sWidth = Screen.width;
	sHeight = Screen.height;

	if(Typing == 1){
	offset = new Vector2(0, 0.5f);
	Vector3 point = Camera.main.WorldToScreenPoint(transform.position + (Vector3)offset);
 
    rect.x = point.x - (rect.width / 2);
    // GUI y runs down from the top while screen-point y runs up, so the point is flipped and the
    // box is placed above it.
    rect.y = Screen.height - point.y - rect.height;
    GUI.Box(rect, Text + "\n" + TextTyped, TextAdventureStyle);
	}
		
	}

	
	
	public void OnTriggerEnter (Collider col) {
	
	if (col.tag == "Player"){
	
	var Player =  col.gameObject.GetComponent(typeof(PlayerScript)) as PlayerScript;
	
	// Reaching the matching quest number switches to Mode 1 once; Mode 2 is never left, so the
	// goal text and prize are given only one time.
	if (Player.PlayerQuestNumber == MyQuestNumber && Mode != 2){Mode = 1;}
	
	if(Mode == 0){if(Typing == 0){TalkSound.Play();}Typing = 1; Anzeige = 0;}
	
	else if (Mode == 1){
	// The sound plays only when no bubble is showing, so re-entering mid-text restarts the timer
	// without replaying it.
	if(Typing == 0){TalkSound2.Play();}
	FinalTextInput = GoalText; Prize.active = true; Mode = 2;
	Typing = 1; Anzeige = 0;}
	
	else if (Mode == 2){if(Typing == 0){TalkSound.Play();}Typing = 1; Anzeige = 0;}
	}
	}
}
