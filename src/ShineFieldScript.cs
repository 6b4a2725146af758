/*
 * Reports a Player or Wand-tagged object inside this zone to a Shinefieldcontroller. On entry it
 * sets flag A when AorB is 0, or flag B when AorB is 1, and it clears that flag on exit.
 */
using UnityEngine;

[System.Serializable]

public class ShineFieldScript : MonoBehaviour
{
	public int AorB;
	public GameObject ShineFieldController;
	
	public void OnTriggerEnter( Collider col  )
	{
		if( ((col.tag == "Player") || (col.tag == "Wand")) )
		{
			var shieldC  = (Shinefieldcontroller)ShineFieldController.GetComponent(typeof(Shinefieldcontroller));
			if( this.AorB == 0 )
			{
				shieldC.A = 1;
			}
			else if( this.AorB == 1 )
			{
				shieldC.B = 1;
			}
		}
	}
	public void OnTriggerExit( Collider col  )
	{
		if( ((col.tag == "Player") || (col.tag == "Wand")) )
		{
			var shieldC  = (Shinefieldcontroller)ShineFieldController.GetComponent(typeof(Shinefieldcontroller));
			if( this.AorB == 0 )
			{
				shieldC.A = 0;
			}
			else if( this.AorB == 1 )
			{
				shieldC.B = 0;
			}
		}
	}
	
	public void Main() {
	}
	
}
