/*
 * Fades the material in from transparent, then back out, then activates NextThingy. Mode counts
 * the finished fades, and each Fade that completes starts the next step.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CreditsObjectFade : MonoBehaviour
{
	public int Mode;

	public GameObject NextThingy;

	public float FadeTime = 1f;

	public virtual void Start()
	{
		Color color = renderer.material.color;
		color.a = 0f;
		renderer.material.color = color;
		StartCoroutine_Auto(Fade(FadeTime, 1f));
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
			// Dividing by time makes the loop last about time seconds; with FadeTime 1, each fade
			// takes one second.
			t += Time.deltaTime / time;
			yield return null;
		}
		Color finalColor = renderer.material.color;
		// Snaps to the exact target, because the last value written inside the loop can stop short
		// of it.
		renderer.material.color = new Color(finalColor.r, finalColor.g, finalColor.b, targetAlpha);
		if (Mode == 0)
		{
			Mode = 1;
			FadeDatShit();
		}
		else if (Mode == 1)
		{
			Mode = 2;
			NextThingy.active = true;
		}
	}

	/// <summary>
	/// If Mode is already 2, a fade started here ends without triggering any further step.
	/// </summary>
	public virtual void FadeShitBackShit()
	{
		StartCoroutine_Auto(Fade(FadeTime, 1f));
	}

	public virtual void FadeDatShit()
	{
		StartCoroutine_Auto(Fade(FadeTime, 0f));
	}
}
