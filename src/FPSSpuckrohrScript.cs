/*
 * Fires a Pfeil on Jump, Fire1 or joystick button 6 while the game is not paused. Once
 * KilledBalloons reaches LevelGoal, it sets the player and camera modes, hands GoalText to the
 * talk bubble, points the camera at CutsceneCamera and shows the Prize.
 */
using UnityEngine;

public class FPSSpuckrohrScript : MonoBehaviour
{
	public GameObject CameraObject;
	public GameObject Player;
	public GameObject Pfeil;
	public int KilledBalloons;
	public int LevelGoal = 5;
	public GameObject KiwiTextBubble;
	public Transform CutsceneCamera;
	public GameObject Prize;
	
		void Update ()
	{
		if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("Fire1") || Input.GetKeyDown (KeyCode.JoystickButton6)) {
			// With timeScale at 0, as when paused, no shots are spawned.
			if (Time.timeScale > 0) {
				// The shot spawns one unit along the object's local up with the same rotation.
				Instantiate (Pfeil, transform.position + transform.up, transform.rotation);
			}
		}
        
		if (KilledBalloons >= LevelGoal) {
            
			CameraScript mCamera = (CameraScript)CameraObject.GetComponent (typeof(CameraScript));
			PlayerScript mPlayer = (PlayerScript)Player.GetComponent (typeof(PlayerScript));
			mCamera.Mode = 1; 
			mPlayer.Mode = 1; 
            
			TalkbubbleScript mTalkbubble= (TalkbubbleScript)KiwiTextBubble.GetComponent (typeof(TalkbubbleScript));
			mTalkbubble.Mode = 2; 
			mTalkbubble.FinalTextInput = mTalkbubble.GoalText;
			mCamera.Mode = 5; 
			// The camera's current point is kept in SavedCurrentCamPoint before it is replaced by
			// the cutscene view, and SavedMode is stored with it.
			mCamera.SavedCurrentCamPoint = mCamera.CurrentCamPoint;
			mCamera.CurrentCamPoint = CutsceneCamera;
			mCamera.SavedMode = 2; 
            
			Prize.active = true; 
			// Deactivating this object stops its Update, so the goal block runs only once.
			gameObject.active = false;                  
		}
	}
}
