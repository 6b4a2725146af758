/*
 * Every two seconds, spawns CloudPrefab at one of four positions chosen at random, offset by this
 * object's up vector.
 */
using UnityEngine;

[System.Serializable]
public class CloudSpawner : MonoBehaviour {

	public GameObject CloudPrefab;
	public Transform Position1;
	public Transform Position2;
	public Transform Position3;
	public Transform Position4;
	
	/// <summary>
	/// Starting negative makes the first cloud spawn on the first frame.
	/// </summary>
	private float Wait = -1;

	
	public void Start(){}
	public void Update(){
		Wait -= (1f * Time.deltaTime);
		if(Wait >= 0){}
		else{
		// Integer Random.Range excludes its max, so Choice is 1 to 4.
		int Choice = Random.Range(1, 5);
		
		if (Choice == 1){
		Instantiate (CloudPrefab, Position1.position+transform.up, Position1.rotation);
		}
		else if (Choice == 2){
		Instantiate (CloudPrefab, Position2.position+transform.up, Position2.rotation);
		}
		else if (Choice == 3){
		Instantiate (CloudPrefab, Position3.position+transform.up, Position3.rotation);
		}
		else if (Choice == 4){
		Instantiate (CloudPrefab, Position4.position+transform.up, Position4.rotation);
		}
		Wait = 2;
		}
		
	}

}
