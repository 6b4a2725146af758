/*
 * Runs the pre-race countdown, then releases the karts and destroys its own GameObject. It waits 5
 * seconds, sets StartMode to 1, and then advances one step each time Wait expires.
 */
using UnityEngine;

[System.Serializable]
public class Startscript : MonoBehaviour
{
	public int StartMode;
	public GameObject KartPlayer1;
	public GameObject KartPlayer2;
	public GameObject KartPlayer3;
	
	public GameObject Hud;
	public GameObject Music;
			
	public GameObject StartHUD1;
	public GameObject StartHUD2;
	public GameObject StartHUD3;
	
	public float Wait =5;
	// Update is called once per frame
	public virtual void Update ()
	{
		bool Booool = true;
		
		Wait-=1*Time.deltaTime;
		
		if(Wait<0)
		{
			if(StartMode==0)
			{
				StartMode=1;
				Wait=2;				
			}
			
			else if(StartMode==1)
			{
				// Checked from the last stage back so the furthest shown HUD decides the step;
				// timeline: HUD1 at 7s, HUD2 at 8s, HUD3 at 9s, release at 9.5s.
				if(StartHUD3.active==Booool)
				{
					
					StartHUD3.active=false;
					Hud.active = true;
					
					KartDriver PlayerScript = (KartDriver)KartPlayer1.GetComponent(typeof(KartDriver));
					PlayerScript.StartMode=1;
					
					KartDriver NPC1Script = (KartDriver)KartPlayer2.GetComponent(typeof(KartDriver));
					NPC1Script.StartMode=1;
					
					KartDriver NPC2Script = (KartDriver)KartPlayer3.GetComponent(typeof(KartDriver));
					NPC2Script.StartMode=1;
					
					// Destroying this object stops Update, so the countdown cannot run again.
					Destroy(this.gameObject);
				}
				
				else if(StartHUD2.active==Booool)
				{
					StartHUD3.active = true;
					StartHUD2.active=false;
					
					Wait=0.5f;
				}
					
				else if(StartHUD1.active==Booool)
				{
					StartHUD2.active=true;
					StartHUD1.active=false;
					
					
					Wait=1;
				}
				
				else
				{
					StartHUD1.active = true;
					
					Wait=1;
				}
			}
		}
		
	}
	
}
