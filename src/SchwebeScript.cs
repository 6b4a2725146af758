/*
 * Bobs the object vertically: BalloonGravitation ramps between about -1 and 1 at one unit per
 * second, and y falls by a quarter of that value each second.
 */
using UnityEngine;

[System.Serializable]
public class SchwebeScript : MonoBehaviour {

public float BalloonGravitation = 1;
public int BalloonGravitationDir = 1;
	
 public void Update() {
	
 if (BalloonGravitationDir == 1){BalloonGravitation -= (1f * Time.deltaTime);}
 if (BalloonGravitationDir == 0){BalloonGravitation += (1f * Time.deltaTime);}
  
 if (!(BalloonGravitation >= -1)){BalloonGravitationDir = 0;}
 if (!(BalloonGravitation <= 1)){BalloonGravitationDir = 1;}

 float NewPos = transform.position.y - (BalloonGravitation / 4 * Time.deltaTime);
 Vector3 Pos = transform.position;
 Pos.y = NewPos;
 transform.position = Pos;  
 }
 
}
