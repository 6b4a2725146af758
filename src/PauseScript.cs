/*
 * Escape toggles pause: at normal speed it freezes time, shows the pause text and plays a sound;
 * when frozen it restores speed 1 and hides the text.
 */
using UnityEngine;

[System.Serializable]
public class PauseScript : MonoBehaviour {

	public GameObject PauseText;
	
	public AudioSource PauseSound;
	
	public PauseScript()
	{
		
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Any other time scale, such as the 0.2 slow motion set by LevelGeschafft, matches
			// neither branch, so Escape does nothing then.
			if (Time.timeScale == 1.0f) {
				Time.timeScale = 0f;
				PauseText.active = true;
				PauseSound.Play();
			}
			else if (Time.timeScale == 0) {
				Time.timeScale = 1.0f;
				PauseText.active = false;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
