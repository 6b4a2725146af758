/*
 * Loads the scene at build index 3 as soon as this object starts.
 */
using UnityEngine;

[System.Serializable]
public class AfterCreditsCutscenetransformation : MonoBehaviour {
	public AfterCreditsCutscenetransformation() {
	}
	
	public virtual void Start() {
		Application.LoadLevel(3);
	}
}
