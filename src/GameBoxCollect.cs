/*
 * A rotating pickup that, when the player touches it, spawns Sparkles, sets the TalkbubbleScript
 * Mode on ApeTextBubble to 1 and destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class GameBoxCollect : MonoBehaviour
{
    public GameObject DeLoreanControlObject;
    public GameObject Sparkles;
    public GameObject ApeTextBubble;
    public virtual void Update()
    {
	// One degree per frame, so the spin speed follows the frame rate.
	transform.Rotate(0, 1, 0);
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Player")
	{
	    UnityEngine.Object.Instantiate(Sparkles, transform.position, Sparkles.transform.rotation);
	    TalkbubbleScript talkbubble = (TalkbubbleScript) (ApeTextBubble.GetComponent(typeof(TalkbubbleScript)));
	    talkbubble.Mode = 1;
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
