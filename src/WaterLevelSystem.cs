/*
 * Raises the water 0.5 units per second along its local up axis while its y is below
 * CurrentWaterLevel. Nothing here lowers it.
 */
using UnityEngine;

public class WaterLevelSystem : MonoBehaviour
{
	public Transform CurrentWaterLevel;
	public Transform WaterLevel1;
    public Transform WaterLevel2;
	public Transform WaterLevel3;
	
		void Start ()
	{
		
	}
	
		void Update ()
	{
		if (transform.position.y < CurrentWaterLevel.position.y) {
			transform.position = transform.position + transform.up * (0.5f * Time.deltaTime);
		}
	}
}
