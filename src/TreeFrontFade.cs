/*
 * One-shot trigger: the first time a Player-tagged collider enters, it calls FadeDatShit on the
 * Doorfade components of Door1, Door1Innen and TreeFront, then sets Mode to 1 so later entries do
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class TreeFrontFade : MonoBehaviour {

	public int Mode;
	
	public GameObject Door1;
	
	public GameObject Door1Innen;
	
	public GameObject TreeFront;
	
	public TreeFrontFade()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			if (Mode == 0) {
				
				Doorfade df1 = (Doorfade) Door1.GetComponent(typeof(Doorfade));
				df1.FadeDatShit();
				
				Doorfade df2 = (Doorfade) Door1Innen.GetComponent(typeof(Doorfade));
				df2.FadeDatShit();
				
				Doorfade df3 = (Doorfade) TreeFront.GetComponent(typeof(Doorfade));
				df3.FadeDatShit();
				
				// Mode is public, so a nonzero Mode set in the Inspector disables the trigger from
				// the start.
				Mode = 1;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
