/*
 * Fades the material alpha to zero over one second, either on the player's first trigger entry or
 * when FadeDatShit is called. Mode 1 stops the trigger from starting the fade again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Doorfade : MonoBehaviour
{
	public int Mode;

	public virtual void Start()
	{
	}

	public virtual IEnumerator Fade(float time, float targetAlpha)
	{
		float t = 0f;
		float currentAlpha = renderer.material.color.a;
		while (t <= 1f)
		{
			float a = Mathf.Lerp(currentAlpha, targetAlpha, t);
			Color color = renderer.material.color;
			renderer.material.color = new Color(color.r, color.g, color.b, a);
			t += Time.deltaTime / time;
			yield return null;
		}
		Color finalColor = renderer.material.color;
		renderer.material.color = new Color(finalColor.r, finalColor.g, finalColor.b, targetAlpha);
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player" && Mode == 0)
		{
			StartCoroutine_Auto(Fade(1f, 0f));
			Mode = 1;
		}
	}

	public virtual void FadeDatShit()
	{
		// Unlike the trigger, this does not check Mode, so each call starts another fade from the
		// current alpha.
		StartCoroutine_Auto(Fade(1f, 0f));
		Mode = 1;
	}
}
