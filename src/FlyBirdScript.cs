/*
 * Moves backward along its forward axis at Speed while turning 0.3 degrees a frame, so it flies in
 * a circle.
 */
using UnityEngine;

[System.Serializable]
public class FlyBirdScript : MonoBehaviour {


public float Speed = 1.5f;

	public void Start () {

	animation["Fly"].speed = 0.4f;
	
	}
	
	public void Update () {

	transform.position -= transform.forward * Speed * Time.deltaTime;
	transform.Rotate(0, 0.3f, 0);
	}
}
