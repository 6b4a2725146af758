/*
 * Makes the object pulse in height: a rate swings back and forth between about -0.3 and 0.3, and
 * each frame the local Y scale moves by that rate, so the object shrinks while the rate is
 * positive and grows while it is negative.
 */
using UnityEngine;

[System.Serializable]
public class Dancingprops : MonoBehaviour {

	private float PropYGrow;
	
	private int PropYGrowDir;
	
	public Dancingprops()
	{
		PropYGrow = 0.5f;
		PropYGrowDir = 1;
	}
	
	// Use this for initialization
	public virtual void Start () {
	PropYGrow = Random.Range(-0.3f, 0.3f);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	if (PropYGrowDir == 1) {
		PropYGrow = PropYGrow - 0.3f * Time.deltaTime;
	}
	if (PropYGrowDir == 0) {
		PropYGrow = PropYGrow + 0.3f * Time.deltaTime;
	}
	if (PropYGrow < -0.3f) {
		PropYGrowDir = 0;
	}
	if (PropYGrow > 0.3f) {
		PropYGrowDir = 1;
	}
	// At a rate of 0.3 the Y scale drops by 0.3 / 8 = 0.0375 per second.
	float newScaleY = transform.localScale.y - PropYGrow / 8 * Time.deltaTime;
	Vector3 scale = transform.localScale;
	scale.y = newScaleY;
	transform.localScale = scale;
	
	
	}
	
	public virtual void Main()
	{
	}
}
