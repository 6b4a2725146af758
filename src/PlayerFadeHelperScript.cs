/*
 * Fades thirteen overlay objects together by lerping their material colors on each fixed step:
 * sceneStarting drives them toward fully transparent and sceneEnding toward opaque black.
 * StartFade zeroes every alpha and raises sceneEnding, so the overlays then darken from invisible
 * to black. Each phase clears its own flag when texture 1 crosses a threshold. The flags are
 * public, so other code can also set sceneStarting to begin a fade to clear.
 */
using UnityEngine;

[System.Serializable]
public class PlayerFadeHelperScript : MonoBehaviour {

	public GameObject BatTexture1;
	
	public GameObject BatTexture2;
	
	public GameObject BatTexture3;
	
	public GameObject BatTexture4;
	
	public GameObject BatTexture5;
	
	public GameObject BatTexture6;
	
	public GameObject BatTexture7;
	
	public GameObject BatTexture8;
	
	public GameObject BatTexture9;
	
	public GameObject BatTexture10;
	
	public GameObject BatTexture11;
	
	public GameObject BatTexture12;
	
	public GameObject BatTexture13;
	
	/// <summary>
	/// Lerp fraction per second; the fraction per step is fadeSpeed times the step length, which
	/// Color.Lerp clamps to at most 1.
	/// </summary>
	public float fadeSpeed;
	
	/// <summary>
	/// While true, StartScene runs on every fixed step until the overlays are nearly transparent.
	/// </summary>
	public bool sceneStarting;
	
	/// <summary>
	/// While true, EndScene runs on every fixed step until texture 1 is nearly opaque.
	/// </summary>
	public bool sceneEnding;
	
	public PlayerFadeHelperScript()
	{
		fadeSpeed = 0.2f;
	}
	
	/// <summary>
	/// Runs the active phases on the physics step, where Time.deltaTime returns the fixed step
	/// length. If both flags are set, the fade to black runs first and the fade to clear second in
	/// the same step, and the two pull the alpha in opposite directions.
	/// </summary>
	public virtual void FixedUpdate () {
		
		if (sceneEnding) {
			EndScene();
		}
		
		if (sceneStarting) {
			StartScene();
		}
		
	}
	
	/// <summary>
	/// Color is a struct, so each color is read, changed and written back; assigning
	/// material.color.a directly would not compile. RGB is kept and only alpha drops to 0, so the
	/// fade to black starts from invisible.
	/// </summary>
	public virtual void StartFade()
	{
		Color color1 = BatTexture1.renderer.material.color;
		color1.a = 0f;
		BatTexture1.renderer.material.color = color1;
		Color color2 = BatTexture2.renderer.material.color;
		color2.a = 0f;
		BatTexture2.renderer.material.color = color2;
		Color color3 = BatTexture3.renderer.material.color;
		color3.a = 0f;
		BatTexture3.renderer.material.color = color3;
		Color color4 = BatTexture4.renderer.material.color;
		color4.a = 0f;
		BatTexture4.renderer.material.color = color4;
		Color color5 = BatTexture5.renderer.material.color;
		color5.a = 0f;
		BatTexture5.renderer.material.color = color5;
		Color color6 = BatTexture6.renderer.material.color;
		color6.a = 0f;
		BatTexture6.renderer.material.color = color6;
		Color color7 = BatTexture7.renderer.material.color;
		color7.a = 0f;
		BatTexture7.renderer.material.color = color7;
		Color color8 = BatTexture8.renderer.material.color;
		color8.a = 0f;
		BatTexture8.renderer.material.color = color8;
		Color color9 = BatTexture9.renderer.material.color;
		color9.a = 0f;
		BatTexture9.renderer.material.color = color9;
		Color color10 = BatTexture10.renderer.material.color;
		color10.a = 0f;
		BatTexture10.renderer.material.color = color10;
		Color color11 = BatTexture11.renderer.material.color;
		color11.a = 0f;
		BatTexture11.renderer.material.color = color11;
		Color color12 = BatTexture12.renderer.material.color;
		color12.a = 0f;
		BatTexture12.renderer.material.color = color12;
		Color color13 = BatTexture13.renderer.material.color;
		color13.a = 0f;
		BatTexture13.renderer.material.color = color13;
		sceneEnding = true;
	}
	
	/// <summary>
	/// Moves each color a fraction t of the way to Color.clear (0,0,0,0), so the remaining distance
	/// shrinks by the factor 1 - t each step and only creeps toward zero; with fadeSpeed 0.2 and a
	/// 0.02 s step, t is 0.004.
	/// </summary>
	public virtual void FadeToClear()
	{
		BatTexture1.renderer.material.color = Color.Lerp(BatTexture1.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture2.renderer.material.color = Color.Lerp(BatTexture2.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture3.renderer.material.color = Color.Lerp(BatTexture3.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture4.renderer.material.color = Color.Lerp(BatTexture4.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture5.renderer.material.color = Color.Lerp(BatTexture5.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture6.renderer.material.color = Color.Lerp(BatTexture6.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture7.renderer.material.color = Color.Lerp(BatTexture7.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture8.renderer.material.color = Color.Lerp(BatTexture8.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture9.renderer.material.color = Color.Lerp(BatTexture9.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture10.renderer.material.color = Color.Lerp(BatTexture10.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture11.renderer.material.color = Color.Lerp(BatTexture11.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture12.renderer.material.color = Color.Lerp(BatTexture12.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
		BatTexture13.renderer.material.color = Color.Lerp(BatTexture13.renderer.material.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	/// <summary>
	/// Same approach toward opaque black (0,0,0,1), with RGB and alpha both moving. From alpha 0
	/// with t = 0.004, the alpha after n steps is 1 - 0.996^n. That reaches 0.98 after about 976
	/// steps, roughly 19.5 seconds at a 0.02 s step.
	/// </summary>
	public virtual void FadeToBlack()
	{
		BatTexture1.renderer.material.color = Color.Lerp(BatTexture1.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture2.renderer.material.color = Color.Lerp(BatTexture2.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture3.renderer.material.color = Color.Lerp(BatTexture3.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture4.renderer.material.color = Color.Lerp(BatTexture4.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture5.renderer.material.color = Color.Lerp(BatTexture5.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture6.renderer.material.color = Color.Lerp(BatTexture6.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture7.renderer.material.color = Color.Lerp(BatTexture7.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture8.renderer.material.color = Color.Lerp(BatTexture8.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture9.renderer.material.color = Color.Lerp(BatTexture9.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture10.renderer.material.color = Color.Lerp(BatTexture10.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture11.renderer.material.color = Color.Lerp(BatTexture11.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture12.renderer.material.color = Color.Lerp(BatTexture12.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
		BatTexture13.renderer.material.color = Color.Lerp(BatTexture13.renderer.material.color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	public virtual void StartScene()
	{
		FadeToClear();
		// Only texture 1 is tested. The others share its lerp fraction, so they reach the
		// threshold together only if they began at the same alpha. The negated test fires at an
		// alpha of 0.02 or below.
		if (!(BatTexture1.renderer.material.color.a > 0.02f)) {
			// Snapping every overlay to exact clear ends the slow tail of the lerp, which
			// otherwise only creeps toward zero.
			BatTexture1.renderer.material.color = Color.clear;
			BatTexture2.renderer.material.color = Color.clear;
			BatTexture3.renderer.material.color = Color.clear;
			BatTexture4.renderer.material.color = Color.clear;
			BatTexture5.renderer.material.color = Color.clear;
			BatTexture6.renderer.material.color = Color.clear;
			BatTexture7.renderer.material.color = Color.clear;
			BatTexture8.renderer.material.color = Color.clear;
			BatTexture9.renderer.material.color = Color.clear;
			BatTexture10.renderer.material.color = Color.clear;
			BatTexture11.renderer.material.color = Color.clear;
			BatTexture12.renderer.material.color = Color.clear;
			BatTexture13.renderer.material.color = Color.clear;
			sceneStarting = false;
		}
	}
	
	public virtual void EndScene()
	{
		FadeToBlack();
		// Unlike StartScene there is no snap to black, so the overlays keep the alpha they
		// reached, between 0.98 and 1.
		if (BatTexture1.renderer.material.color.a >= 0.98f) {
			sceneEnding = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
