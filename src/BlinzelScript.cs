/*
 * Blinks both eyes about every 4.2 seconds. Wait counts seconds. From 4 to 4.1 the half-lid
 * textures show, from 4.1 to 4.2 the closed texture, and then the open textures return and the
 * count restarts.
 */
using UnityEngine;

public class BlinzelScript : MonoBehaviour
{
	public GameObject Auge1;
	public GameObject Auge2;
	
	public Texture Augen1Texture;
	public Texture Augen1LiedTexture;
	public Texture Augen2Texture;
	public Texture Augen2LiedTexture;
	
    public Texture AugenZuTexture;
    
	public float Wait;
	
		void Update ()
	{
		Wait += 1 * Time.deltaTime;
		// The highest threshold is tested first. With the > 4 test first it would also match 4.1
		// and 4.2, and the eyes would never close or reopen.
		if (Wait > 4.2f) {
			Auge1.renderer.material.mainTexture = Augen1Texture;
			Auge2.renderer.material.mainTexture = Augen2Texture;
			Wait = 0;
		} else if (Wait > 4.1f) {
			Auge1.renderer.material.mainTexture = AugenZuTexture;
			Auge2.renderer.material.mainTexture = AugenZuTexture;
		} else if (Wait > 4) {
			Auge1.renderer.material.mainTexture = Augen1LiedTexture;
			Auge2.renderer.material.mainTexture = Augen2LiedTexture;
		}
	}
}
