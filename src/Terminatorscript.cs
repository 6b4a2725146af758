/*
 * When hit by an object tagged Pfeil, it spawns KnallPrefab at its own position. It adds one to
 * KilledBalloons on the FPSSpuckrohrScript of FPSSpuckRohrObject, then destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class Terminatorscript : MonoBehaviour
{
    private float BalloonGravitation;
    private int BalloonGravitationDir;
    public GameObject KnallPrefab;
    public GameObject FPSSpuckRohrObject;
    public Terminatorscript()
    {
	BalloonGravitation = 1f;
	BalloonGravitationDir = 1;
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Pfeil")
	{
	    UnityEngine.Object.Instantiate(KnallPrefab, transform.position, transform.rotation);
	    FPSSpuckrohrScript blowpipe = (FPSSpuckrohrScript) (FPSSpuckRohrObject.GetComponent(typeof(FPSSpuckrohrScript)));
	    blowpipe.KilledBalloons = blowpipe.KilledBalloons + 1;
	    // Destroying itself means each object adds to KilledBalloons only once.
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
