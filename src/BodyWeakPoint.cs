/*
 * When a collider tagged Pfeil enters, spawns KnallPreFab here and calls SchadenNehmen on the
 * FinalBossScript of MyBody.
 */
using UnityEngine;

[System.Serializable]
public class BodyWeakPoint : MonoBehaviour {

	public GameObject MyBody;
	public GameObject KnallPreFab;


	public void OnTriggerEnter(Collider col){
		
		if (col.tag == "Pfeil"){
		Instantiate (KnallPreFab, new Vector3 (transform.position.x,transform.position.y,transform.position.z), transform.rotation);
		
		FinalBossScript MyFinalBossScript = MyBody.GetComponent(typeof(FinalBossScript)) as FinalBossScript;

		MyFinalBossScript.SchadenNehmen();
		
		
		}

}
}
