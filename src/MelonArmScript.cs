/*
 * One arm of the final boss, driven by Mode. Mode 0 returns to StartPosition, 1 charges at
 * ChargePosition for Wait seconds, and 2 closes the hand and lunges at ZielPosition for half of
 * NewWait. Mode 3 retreats to DestroyPosition, and 4 sinks below it. FinalBossScript starts
 * attacks by setting Mode 1, resets the arm out of Mode 3 and scales Speed and
 * HandGelenkDrehRichtung. SchadenNehmen counts hits and reports a destroyed arm to the boss.
 */
using UnityEngine;

[System.Serializable]
public class MelonArmScript : MonoBehaviour {
	
	public int Mode = 0;
	public int HP = 20;
	public int Phase = 1;
	
	public GameObject MyBoss;
	public Transform HandGelenk;
	public float HandGelenkDrehRichtung = 1;
	public GameObject HandObject;
	public GameObject SchadensObjekt;
	public GameObject Qualm;

	public Transform StartPosition;
	public Transform ChargePosition;
	public Transform ZielPosition;
	public Transform DestroyPosition;

	public float Wait = 3f;
	public float NewWait = 3f;
	public float Speed = 2f;

	public GameObject MelonVoiceObject;

	public void Start() {
	
	
	//Sets the Grabbing Speed
	HandObject.animation["Open"].speed = .4f;
	HandObject.animation["Close"].speed = .4f;

	}
	 
	public void Update () {
	

//Schichtet das Handgelenk		
		HandGelenk.Rotate(0, HandGelenkDrehRichtung, 0);

		if (Mode == 0){
			
			if (Phase < 3){Qualm.particleEmitter.emit = false;}
			// SchadensObjekt is on in Modes 0 and 2 and off in Mode 1; Modes 3 and 4 leave it as
			// it was.
			SchadensObjekt.active = true;

			// Lerping by Time.deltaTime × Speed covers a fixed fraction of the remaining distance
			// each frame, so the arm eases in.
			transform.position = Vector3.Lerp(transform.position, StartPosition.position, Time.deltaTime * Speed); //Bewegt in Startposition

			}else if (Mode == 1){
			SchadensObjekt.active = false;
			// The charge moves 1.5 times faster than the other moves.
			transform.position = Vector3.Lerp(transform.position, ChargePosition.position, Time.deltaTime * Speed * 1.5f);
			
			Wait -= (1f * Time.deltaTime);
				if(Wait >= 0){}
				else{
				Mode = 2;
				HandObject.animation.Play("Close");
				// With NewWait 3, the charge lasts 3 s and the lunge 1.5 s.
				Wait = NewWait / 2;
			}

			}else if (Mode == 2){
			
			SchadensObjekt.active = true;
			transform.position = Vector3.Lerp(transform.position, ZielPosition.position, Time.deltaTime * Speed);
			
			Wait -= (1f * Time.deltaTime);
				if(Wait >= 0){}
				else{
				Mode = 0;
				Wait = NewWait;
				// This undoes the tripling FinalBossScript applies when it starts an attack.
				HandGelenkDrehRichtung = HandGelenkDrehRichtung / 3; //Neues Muster!
			}

			}else if (Mode == 3){
			
			transform.position = Vector3.Lerp(transform.position, DestroyPosition.position, Time.deltaTime * Speed);
			
			}else if (Mode == 4){
			
			// The target is DestroyPosition lowered by 20 on world Y.
			transform.position = Vector3.Lerp(transform.position, new Vector3(DestroyPosition.position.x,DestroyPosition.position.y-20,DestroyPosition.position.z), Time.deltaTime * Speed);
			
			} 
		
}
		
		public void SchadenNehmen () {
		
			HP -= 1;
		
			// The Mode < 3 check reports each destruction to the boss once, until the boss resets
			// the arm to Mode 0.
			if (HP <= 0 && Mode < 3){
			
			//---------------------
			// Handdestroyanimation!
			
			Qualm.particleEmitter.emit = true;
			
			Mode = 3;
			
			HandObject.animation.Play("Close");
			
			FinalBossScript MyBossScript = MyBoss.GetComponent(typeof(FinalBossScript)) as FinalBossScript;
			
			MyBossScript.Mode += 1; //Max 3!
			
			MelonVoiceScript myMelonVoice = MelonVoiceObject.GetComponent(typeof(MelonVoiceScript)) as MelonVoiceScript;
			myMelonVoice.MelonGrunt();
			}
		}
}
