/*
 * On the player's touch, adds one gold coin, plays the collect sound, lets CheckCoins react,
 * spawns a sparkle and removes the coin.
 */
using UnityEngine;

public class Ballooncoins : MonoBehaviour
{
	public GameObject CollectSparkle;
    
		void OnTriggerEnter (Collider col)
	{       
		if (col.tag == "Player") {
			PlayerScript mPlayer = (PlayerScript)col.gameObject.GetComponent (typeof(PlayerScript));          
			mPlayer.GoldCoins = mPlayer.GoldCoins + 1;
			mPlayer.CollectCoinsSound.Play ();           
			mPlayer.CheckCoins ();
			Instantiate (CollectSparkle, transform.position, transform.rotation);
            
			Destroy (gameObject);
		}
	}
}
