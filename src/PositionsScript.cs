/*
 * Ranks the player against the two CPU karts each frame and shows the matching place and lap HUD
 * objects. The rank starts at 3 and drops by one for each CPU kart the player is ahead of. More
 * laps wins, then more checkpoints, then a shorter distance to the kart's own CurrentCheckpoint.
 * Only the player's MyPos is written.
 */
using UnityEngine;

[System.Serializable]
public class PositionsScript : MonoBehaviour
{
	public GameObject Player;
	public GameObject NPC1;
	public GameObject NPC2;
	
	public GameObject Pos1GUI;
	public GameObject Pos2GUI;
	public GameObject Pos3GUI;
	
	public GameObject Lap1GUI;
	public GameObject Lap2GUI;
	public GameObject Lap3GUI;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		KartDriver PlayerScript = (KartDriver)Player.GetComponent(typeof(KartDriver));
		KartDriver NPC1Script = (KartDriver)NPC1.GetComponent(typeof(KartDriver));
		KartDriver NPC2Script = (KartDriver)NPC2.GetComponent(typeof(KartDriver));
		
		// Reset every frame so that the rank is rebuilt, not accumulated; for example, ahead of
		// NPC1 on checkpoints (3 vs 2) but a lap behind NPC2 gives 3-1 = 2.
		PlayerScript.MyPos=3;
		
		//PlayerPos
		if(PlayerScript.MyLap>NPC1Script.MyLap)
		{
			PlayerScript.MyPos-=1;
		}
		
		else if(PlayerScript.MyLap==NPC1Script.MyLap)
		{
			if(PlayerScript.MyCheckpoint>NPC1Script.MyCheckpoint)
			{
				PlayerScript.MyPos-=1;
			}
			
			else if(PlayerScript.MyCheckpoint==NPC1Script.MyCheckpoint)
			{
				float PlayerDistance = Vector3.Distance(PlayerScript.CurrentCheckpoint.position, Player.transform.position);
				float NPC1Distance = Vector3.Distance(NPC1Script.CurrentCheckpoint.position, NPC1.transform.position);
				
				// Equal checkpoint counts compare distances to the next gate; the closer kart
				// leads, and an exact tie counts the player as behind.
				if(PlayerDistance<NPC1Distance)
				{
					PlayerScript.MyPos-=1;
				}
			}
		}
		
		//2nd NPC
		if(PlayerScript.MyLap>NPC2Script.MyLap)
		{
			PlayerScript.MyPos-=1;
		}
		
		else if(PlayerScript.MyLap==NPC2Script.MyLap)
		{
			if(PlayerScript.MyCheckpoint>NPC2Script.MyCheckpoint)
			{
				PlayerScript.MyPos-=1;
			}
			
			else if(PlayerScript.MyCheckpoint==NPC2Script.MyCheckpoint)
			{
				float PlayerDistance = Vector3.Distance(PlayerScript.CurrentCheckpoint.position, Player.transform.position);
				float NPC2Distance = Vector3.Distance(NPC2Script.CurrentCheckpoint.position, NPC2.transform.position);
				
				if(PlayerDistance<NPC2Distance)
				{
					PlayerScript.MyPos-=1;
				}
			}
		}
	
	//PosGUI	
		if(PlayerScript.MyPos==1)
		{
			Pos1GUI.active=true;
			Pos2GUI.active=false;
			Pos3GUI.active=false;
		}
		
		else if(PlayerScript.MyPos==2)
		{
			Pos1GUI.active=false;
			Pos2GUI.active=true;
			Pos3GUI.active=false;
		}
		
		else if(PlayerScript.MyPos==3)
		{
			Pos1GUI.active=false;
			Pos2GUI.active=false;
			Pos3GUI.active=true;
		}
	
	//LapGUI
		if(PlayerScript.MyLap==1)
		{
			Lap1GUI.active=true;
			Lap2GUI.active=false;
			Lap3GUI.active=false;
		}
		
		else if(PlayerScript.MyLap==2)
		{
			Lap1GUI.active=false;
			Lap2GUI.active=true;
			Lap3GUI.active=false;
		}
		
		else if(PlayerScript.MyLap==3)
		{
			Lap1GUI.active=false;
			Lap2GUI.active=false;
			Lap3GUI.active=true;
		}
	}
	
	public virtual void UnfairNPCBoost ()
	{
		int rand = Random.RandomRange(1,3);
		
	}
	
}
