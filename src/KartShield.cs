using UnityEngine;

[System.Serializable]
public class KartShield : MonoBehaviour
{
	
	
	private float PropYGrow = 0.5f;
	private int PropYGrowDir = 1;
	public virtual void Start ()
	{
		// Random start value between -0.3 and 0.3.
		PropYGrow = Random.Range(-0.3f, 0.3f);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
}
