/*
 * Once both zone flags are 1 in the same frame, this activates Next and destroys itself.
 */
using UnityEngine;

[System.Serializable]

public class Shinefieldcontroller : MonoBehaviour
{
	public int A;
	public int B;
	public GameObject Next;
	
	public void Update()
	{
		if( this.A == 1 && this.B == 1 )
		{
			this.Next.active = true;
			Destroy(this.gameObject);
		}
	}
	
	public void Main() {
	}
}
