/*
 * Full-screen cutscene text that types FinalTextInput one character at a time below Text. Start
 * sizes both styles from the screen and sets Typing to 1. While typing, OnGUI draws the text
 * twice: first with the button style offset by two pixels, then with the main style. Otherwise it
 * draws only Text.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CutsceneText : MonoBehaviour {


	public int sWidth = Screen.width;
	public int sHeight = Screen.height;
	
	public GUIStyle TextAdventureStyle;
	public GUIStyle TextAdventureButtonStyle;
	
	/// <summary>
	/// Start replaces this initial value with an empty string.
	/// </summary>
	public string Text = "SuperSonic";
	public float TextSpeed = 40f;
	public string TextTyped = String.Empty;
	public string FinalTextInput = String.Empty;
	
	public int Typing;
	public float TypeWait = 0f;
	public int i;
	public float Anzeige;
	
	public int Credits;
	public GameObject GameManagerObject;

	public void Start () {
	
	sWidth = Screen.width;
	sHeight = Screen.height;
	Text = String.Empty;
	
	TextAdventureButtonStyle.fontSize = sHeight/20;
	TextAdventureButtonStyle.padding.left = sWidth/20;
	// Top padding of two thirds of the screen height places the text in the lower third.
	TextAdventureButtonStyle.padding.top = (int)(sHeight/1.5f);
	TextAdventureButtonStyle.padding.right = sWidth/20;
	
	TextAdventureStyle.fontSize = sHeight/20;
	TextAdventureStyle.padding.left = sWidth/20;
	TextAdventureStyle.padding.top = (int)(sHeight/1.5f);
	TextAdventureStyle.padding.right = sWidth/20;
	Typing = 1;
	}

	public void Update () {
	
	if(Typing == 1 && TextTyped.Length < FinalTextInput.Length){
	// TypeWait must exceed 2, so a character is added about every 2/TextSpeed seconds: 0.05 s, or
	// about 20 a second, at the default 40.
	if(TypeWait <= 2f){}else{
	TextTyped += FinalTextInput[i];
	i++;						  
	TypeWait = 0f;	}	
	TypeWait += (TextSpeed * Time.deltaTime);
	}
	}
	
	
		
	public void OnGUI () {
	
	sWidth = Screen.width;
	sHeight = Screen.height;

	if(Typing == 1){
	GUI.Box(new Rect(2, 2, sWidth, sHeight), Text + "\n" + TextTyped, TextAdventureButtonStyle);
	GUI.Box(new Rect(0, 0, sWidth, sHeight), Text + "\n" + TextTyped, TextAdventureStyle);
	}else{GUI.Box(new Rect(0, 0, sWidth, sHeight), Text, TextAdventureStyle);}
	}
}
