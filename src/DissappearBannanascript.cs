/*
 * On start, hides BananaHUD and then removes this component, so it acts once.
 */
using UnityEngine;

[System.Serializable]
public class DissappearBannanascript : MonoBehaviour {

public GameObject BananaHUD;

public void Start () {
    BananaHUD.active = false;
	Destroy(this);
	}

}
