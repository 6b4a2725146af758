/*
 * When the player enters, this shows CountMacula and fires the thunder flash and sound, then
 * destroys itself so it runs only once.
 */
using UnityEngine;

[System.Serializable]

public class CountMaculatrigger : MonoBehaviour
{
	public GameObject CountMacula;
	public GameObject ThunderObject;
	
	public void OnTriggerEnter( Collider col  )
	{
		if( col.tag == "Player" )
		{
			CountMacula.active = true;
			var thunder  = (Thunderscript)ThunderObject.GetComponent(typeof(Thunderscript));
			thunder.Thunder();
			Destroy(this.gameObject);
		}
	}
	
	public void Main() {
	}
	
}
