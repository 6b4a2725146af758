/*
 * When an object named Bally enters, this spawns sparkles there, destroys Bally's parent object,
 * reveals Auge and sets the talk bubble to Mode 1. It then removes itself so it fires once.
 */
using UnityEngine;

[System.Serializable]

public class HoodedEyeTrigger : MonoBehaviour
{
	public GameObject Sparkles;
	public GameObject Auge;
	public GameObject HoodedTextBubble;
	
	public void OnTriggerEnter( Collider col  )
	{
		if( col.gameObject.name == "Bally" )
		{
			Instantiate(Sparkles, col.transform.position, col.transform.rotation);
			Destroy(col.transform.parent.gameObject);
			Auge.active = true;
			var TBS  = (TalkbubbleScript)HoodedTextBubble.GetComponent(typeof(TalkbubbleScript));
			TBS.Mode = 1;
			Destroy(this.gameObject);
		}
	}
	
	public void Main() {
	}
}
