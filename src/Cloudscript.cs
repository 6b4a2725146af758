/*
 * Moves the cloud along -Z at 8 units per second and destroys it after Wait seconds, 30 by
 * default.
 */
using UnityEngine;

[System.Serializable]
public class Cloudscript : MonoBehaviour {

	public float Wait = 30.0f;


	public void Start(){}
	public void Update(){
		
	float NewPos = transform.position.z - (8 * Time.deltaTime);
	Vector3 Pos = transform.position;
	Pos.z = NewPos;
	transform.position = Pos;
	
	Wait -= (1f * Time.deltaTime);
	if(Wait >= 0){}
	else{Destroy(this.gameObject);}	
	
	}
	
}
