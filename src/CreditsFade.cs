/*
 * Fades myGUItexture's alpha in and then out, activates NextmyGUItexture if it is set, and
 * destroys its own object. Start yields on each Fade coroutine, so the fade-out waits for the
 * fade-in to finish.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CreditsFade : MonoBehaviour
{
	public GUITexture myGUItexture;

	public GameObject NextmyGUItexture;

	public float TransSpeed = 0.4f;

	public virtual IEnumerator Start()
	{
		yield return StartCoroutine_Auto(Fade(0f, 1f, 2f));
		yield return StartCoroutine_Auto(Fade(1f, 0f, 2f));
		if (NextmyGUItexture != null)
		{
			NextmyGUItexture.active = true;
		}
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// With the defaults, 0.4 / 2 gives 0.2 per second. Each fade therefore takes about 5
		// seconds, not the value of duration.
		float speed = TransSpeed / duration;
		float t = 0f;
		while (t < 1f)
		{
			float a = Mathf.Lerp(startLevel, endLevel, t);
			Color color = myGUItexture.color;
			color.a = a;
			myGUItexture.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}
}
