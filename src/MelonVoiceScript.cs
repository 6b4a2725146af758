/*
 * Plays one boss voice clip at a time. Each play method first stops all seven sources, then plays
 * one of three grunts or battle cries chosen at random, or the hurt clip.
 */
using UnityEngine;

[System.Serializable]
public class MelonVoiceScript : MonoBehaviour {

public AudioSource Grunt1, Grunt2, Grunt3;
public AudioSource Battlecry1, Battlecry2, Battlecry3;
public AudioSource hurt;
	
public void MelonGrunt() {
	StopVoice();
	// Range(1,4) yields 1 to 3.
	int Random1Grunt = Random.Range(1,4);
	if(Random1Grunt == 1){Grunt1.Play();}
	else if(Random1Grunt == 2){Grunt2.Play();}
	else if (Random1Grunt == 3){Grunt3.Play();}
	
}
	public void MelonBattleCry() {
	StopVoice();
	int Random1Scream = Random.Range(1,4);
	if(Random1Scream == 1){Battlecry1.Play();}
	else if(Random1Scream == 2){Battlecry2.Play();}
	else if (Random1Scream == 3){Battlecry3.Play();}
	
}
	public void MelonHurt() {
	StopVoice();
	hurt.Play();
	
}

public void StopVoice(){
			Grunt1.Stop();
			Grunt2.Stop();
			Grunt3.Stop();
			Battlecry1.Stop();
			Battlecry2.Stop();
			Battlecry3.Stop();
			hurt.Stop();
}
}
