/*
 * Copies Speed from OberKart's KartDriver each frame and spins the wheel that many degrees about
 * z.
 */
using UnityEngine;

[System.Serializable]
public class Kartwheel : MonoBehaviour
{
	public float Speed;
	public GameObject OberKart;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		KartDriver OberKartScript = (KartDriver)OberKart.GetComponent(typeof(KartDriver));
		Speed=OberKartScript.Speed;
		
		transform.Rotate(0,0,Speed);
	}
	
}
