/*
 * When a Pfeil-tagged collider enters, spawns KnallPreFab offset by -1 in world Y and Z and calls
 * SchadenNehmen on MyHand's MelonArmScript.
 */
using UnityEngine;

[System.Serializable]
public class HandWeakPointScript : MonoBehaviour {

	public GameObject MyHand;
	public GameObject KnallPreFab;


	public void OnTriggerEnter(Collider col){
		
		if (col.tag == "Pfeil"){
		Instantiate (KnallPreFab, new Vector3 (transform.position.x,transform.position.y-1f,transform.position.z-1f), transform.rotation);
		
		MelonArmScript MyMelonArmScript = MyHand.GetComponent(typeof(MelonArmScript)) as MelonArmScript;

		MyMelonArmScript.SchadenNehmen();
		
		
		}

}
}
