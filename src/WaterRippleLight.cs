/*
 * Makes a projected light ripple by widening and narrowing the projector's field of view.
 * PropYGrow swings between -0.8 and 0.8 at 0.3 per second, one swing taking about 5.3 s. The field
 * of view changes by -3·PropYGrow degrees per second, so it shrinks while PropYGrow is positive
 * and grows while it is negative.
 */
using UnityEngine;

public class WaterRippleLight : MonoBehaviour
{
	public Projector proj;
	private float PropYGrow;
	private int PropYGrowDir;
	
		void Start ()
	{
		PropYGrow = 0.5f;
		PropYGrowDir = 1;
	}
	
		void Update ()
	{
		if (PropYGrowDir == 1) {
			PropYGrow = PropYGrow - 0.3f * Time.deltaTime;
		}
		if (PropYGrowDir == 0) {
			PropYGrow = PropYGrow + 0.3f * Time.deltaTime;
		}               
		
		if (PropYGrow < -0.8f) {
			PropYGrowDir = 0;
		}
		if (PropYGrow > 0.8f) {
			PropYGrowDir = 1;
		}
		proj.fieldOfView = proj.fieldOfView - PropYGrow * 3 * Time.deltaTime;
	}
}
