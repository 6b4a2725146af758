using UnityEngine;

[System.Serializable]
public class Souckrohrpfeil : MonoBehaviour {

	public Souckrohrpfeil()
	{
		
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// The object moves along its own up axis at 10 units per second while it spins 10 degrees
		// every frame, so the spin rate depends on the frame rate.
		transform.position = transform.position + transform.up * 10.0f * Time.deltaTime;
		transform.Rotate(0f, 10f, 0f);
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		// It is destroyed only when it hits an object tagged "Wand".
		if (col.tag == "Wand")
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
