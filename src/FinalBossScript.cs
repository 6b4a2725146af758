/*
 * Runs the final boss fight through Mode. In Mode -1 the body moves toward StartPosition for Wait
 * seconds, then both arms are activated. In Modes 0 and 1 one MelonArmScript arm is sent to attack
 * every 6 seconds. Mode 2 starts the smoke, and Mode 3 spins the body before resetting both arms.
 * MelonArmScript raises Mode each time an arm is destroyed. SchadenNehmen here lowers HP and, once
 * HP drops below zero, advances Phase and speeds up the arms.
 */
using UnityEngine;

[System.Serializable]
public class FinalBossScript : MonoBehaviour {

	public Transform StartPosition;
	public Transform FinalBody;
	public GameObject Qualm;
	public GameObject RechterArm;
	public GameObject LinkerArm;

	public float Wait = 5f;
	public int Mode = -1;
	
	public int HP = 10;
	public int Phase = 1; //Aktuell
	public int AktuellePhase = 1; //in der sich auch der Kopf befindet!
	
	public GameObject MelonVoiceObject;
	


	public void Start() {}
	 
	public void Update () {
	
	// Arm and voice components are looked up every frame, so both arm objects need a
	// MelonArmScript.
	MelonArmScript MyRightArmScript = RechterArm.GetComponent(typeof(MelonArmScript)) as MelonArmScript;
	MelonArmScript MyLinkerArmScript = LinkerArm.GetComponent(typeof(MelonArmScript)) as MelonArmScript;

	MelonVoiceScript myMelonVoice = MelonVoiceObject.GetComponent(typeof(MelonVoiceScript)) as MelonVoiceScript;
	
		
		if (Mode == -1){
		transform.position = Vector3.Lerp(transform.position, StartPosition.position, Time.deltaTime * 2);
		Wait -= (1f * Time.deltaTime);
		if(Wait >= 0){}
			else{
			Mode = 0;
			RechterArm.active = true;
			LinkerArm.active = true;
			Wait = 6;
			
			}
		}
		
		if (Mode > -1 && Mode < 2){
		
			// The body turns until its rotation's y component is within ±0.005, then that
			// component is snapped to zero.
			if(FinalBody.rotation.y > 0.005f){FinalBody.Rotate(0, 2f, 0);}
			else if (FinalBody.rotation.y < -0.005f){FinalBody.Rotate(0, 2f, 0);}
			else {Quaternion BodyRotation = FinalBody.rotation; BodyRotation.y = 0; FinalBody.rotation = BodyRotation;}
		
		Wait -= (1f * Time.deltaTime);
			if(Wait >= 0){}
			else{
			// Copying Phase here means body hits count again only once a new attack cycle starts
			// after a phase change.
			AktuellePhase = Phase;
			
			// Choice is 1 for the right arm or 2 for the left; the max is exclusive.
			int Choice = Random.Range(1, 3);
				
				//Ist ein Arm noch Kaputt, bzw Mode = 3 (zerstör Position),
				//Soll der andere genommen werden!
				
				if(MyRightArmScript.Mode == 3){Choice = 2;}
				else if (MyLinkerArmScript.Mode == 3){Choice = 1;}
				
				if(Choice == 1){
				// An arm that is not idle keeps its current action, and this cycle sends nothing.
				if(MyRightArmScript.Mode == 0){
				MyRightArmScript.Mode = 1;
				 MyRightArmScript.HandObject.animation.Play("Open");
				// The wrist spins three times faster during the attack; MelonArmScript divides it
				// by 3 when it returns to Mode 0.
				MyRightArmScript.HandGelenkDrehRichtung = MyRightArmScript.HandGelenkDrehRichtung *3;
				}
				}
				else if (Choice == 2){if(MyLinkerArmScript.Mode == 0){
				MyLinkerArmScript.Mode = 1;
				MyLinkerArmScript.HandObject.animation.Play("Open");
				MyLinkerArmScript.HandGelenkDrehRichtung = MyLinkerArmScript.HandGelenkDrehRichtung *3;
				}
				}
				
				
			Wait = 6;
			}
		}
		else if (Mode == 2){
			// Each destroyed arm adds 1 to Mode, so Mode 2 follows the second destroyed arm; it
			// lasts a single frame.
			Qualm.particleEmitter.emit = true;
			Wait = 10f;
			Mode = 3;
		}
		else if (Mode == 3){
		
		FinalBody.Rotate(0, 2f, 0);
		
		// Wait falls at twice real time, so the 10 set in Mode 2 lasts 5 seconds.
		Wait -= (2f * Time.deltaTime);
			if(Wait >= 0){}
			else{
			// Phase is never 0, so body hits are ignored until the next attack cycle copies Phase
			// back.
			AktuellePhase = 0;
			MyRightArmScript.HandGelenkDrehRichtung = MyRightArmScript.HandGelenkDrehRichtung / 3;
			MyRightArmScript.Mode = 0;
			MyRightArmScript.HP = 20;
			MyRightArmScript.Wait = MyRightArmScript.NewWait;
			MyLinkerArmScript.HandGelenkDrehRichtung = MyLinkerArmScript.HandGelenkDrehRichtung / 3;
			MyLinkerArmScript.Mode = 0;
			MyLinkerArmScript.HP = 20;
			MyLinkerArmScript.Wait = MyLinkerArmScript.NewWait;
			
			Mode = 0;
			// From phase 3 on, the smoke keeps emitting.
			if (Phase < 3){Qualm.particleEmitter.emit = false;}
						
			Wait = 6f;
			}
		}
	}
	
		public void SchadenNehmen () {
		
		MelonArmScript MyRightArmScript = RechterArm.GetComponent(typeof(MelonArmScript)) as MelonArmScript;
		MelonArmScript MyLinkerArmScript = LinkerArm.GetComponent(typeof(MelonArmScript)) as MelonArmScript;
		
		
		// HP has to go below zero, so a phase takes HP + 1 hits: 11 at the starting 10, and 21
		// after each reset to 20.
		if (Phase == AktuellePhase){HP -= 1;}
		if (HP<0){
		
		Phase += 1;
		// Phases 2 and 3 each double arm speed and wrist spin, so in phase 3 both are four times
		// their starting values.
		if(Phase == 2){
		MyLinkerArmScript.Phase += 1;
		MyRightArmScript.Phase += 1;
		MyLinkerArmScript.Speed = MyLinkerArmScript.Speed *2;
		MyRightArmScript.Speed = MyRightArmScript.Speed *2;
		MyLinkerArmScript.HandGelenkDrehRichtung = MyLinkerArmScript.HandGelenkDrehRichtung *2;
		MyRightArmScript.HandGelenkDrehRichtung = MyRightArmScript.HandGelenkDrehRichtung *2;
		
		}
		else if (Phase == 3){
		MyLinkerArmScript.Phase += 1;
		MyRightArmScript.Phase += 1;
		MyLinkerArmScript.Speed = MyLinkerArmScript.Speed *2;
		MyRightArmScript.Speed = MyRightArmScript.Speed *2;
		MyLinkerArmScript.HandGelenkDrehRichtung = MyLinkerArmScript.HandGelenkDrehRichtung *2;
		MyRightArmScript.HandGelenkDrehRichtung = MyRightArmScript.HandGelenkDrehRichtung *2;
		}
		else if (Phase == 4){
		
					
		// Phase 4 puts both arms in Mode 4, which sinks them 20 units below DestroyPosition.
		MyLinkerArmScript.Mode = 4;
		MyRightArmScript.Mode = 4;
		Debug.Log("UWINTZ!");		
		
		}
		
		HP = 20;
		}
	
	}
}
