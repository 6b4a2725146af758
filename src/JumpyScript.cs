/*
 * Bounce pad: when a collider tagged Player enters, plays the bounce clip on the animation object
 * and sets that player's SpecialJumpGravitation to 20.
 */
using UnityEngine;

[System.Serializable]
public class JumpyScript : MonoBehaviour {

	public GameObject AnimationObject;
	
	public JumpyScript()
	{
		
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			// Uses the legacy Animation component, so AnimationObject needs a clip named bounce.
			AnimationObject.animation.Play("bounce");
			
			PlayerScript ps = (PlayerScript) col.gameObject.GetComponent(typeof(PlayerScript));
			ps.SpecialJumpGravitation = 20.0f;
		}
	}
	
	public virtual void Main()
	{
	}
}
