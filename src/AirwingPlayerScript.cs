/*
 * Flies the player in the X/Y plane from raw axis input. Held input accelerates SpeedX and SpeedY
 * at 30 per second squared up to about ±2.5. With no input on either axis, ControlSpeed decays
 * them. Each frame the position moves by the speeds, and the rotation's y component is nudged by
 * SpeedX.
 */
using UnityEngine;

[System.Serializable]
public class AirwingPlayerScript : MonoBehaviour {

	public GameObject BattyAnimation;
	
	public float SpeedX = 0;
	public float SpeedY = 0;
	
	
	public void Start(){
		BattyAnimation.animation["Falling"].speed = 0.25f;
		BattyAnimation.animation.Play("Falling");
	}

	public void Update(){
		Move();
	}

public void Move(){
	
	float inputx = Input.GetAxisRaw("Horizontal");
	float inputy = Input.GetAxisRaw("Vertical");
	
	// The limit is checked before adding, so speed can pass 2.5 by one step, e.g. 2.4 + 30 × 0.02
	// = 3.0.
	if (inputx > 0.2f){if (!(SpeedX >= 2.5f)){SpeedX += (30.0f * Time.deltaTime);}}
	else if (inputx < -0.2f){if (!(SpeedX <= -2.5f)){SpeedX -= (30.0f * Time.deltaTime);}}
	
	if (inputy > 0.2f){if (!(SpeedY >= 2.5f)){SpeedY += (30.0f * Time.deltaTime);}}
	else if (inputy < -0.2f){if (!(SpeedY <= -2.5f)){SpeedY -= (30.0f * Time.deltaTime);}}
	
	// Decay runs only when both axes are inside the ±0.2 dead zone.
	if (!(inputy >= 0.2f) && !(inputy <= -0.2f) && !(inputx >= 0.2f) && !(inputx <= -0.2f)){ControlSpeed();}
	
	float NewPosX = transform.position.x + (SpeedX * Time.deltaTime);
	Vector3 PosX = this.transform.position;
	PosX.x = NewPosX;
	this.transform.position = PosX;
	float NewPosY = (transform.position.y + (SpeedY * Time.deltaTime));
	Vector3 PosY = this.transform.position;
	PosY.y = NewPosY;
	this.transform.position = PosY;

	// This edits the quaternion's raw y component, not an Euler angle.
	float NewRot = transform.rotation.y + (SpeedX/16 * Time.deltaTime);
	Quaternion Rot = this.transform.rotation;
	Rot.y = NewRot;
	this.transform.rotation = Rot;
}

 public void ControlSpeed () {
	
 // Speeds within ±0.5 snap to zero; beyond that they shrink toward zero at 20 per second for Y and
 // 15 for X.
 if (SpeedY < (-0.5f))
   SpeedY += (20.0f * Time.deltaTime);
 else if (SpeedY > (0.5f))
   SpeedY -= (20.0f * Time.deltaTime);
   else SpeedY = 0;	
   
if (SpeedX < (-0.5f))
   SpeedX += (15.0f * Time.deltaTime);
 else if (SpeedX > (0.5f))
   SpeedX -= (15.0f * Time.deltaTime);
   else SpeedX = 0;

}

}
