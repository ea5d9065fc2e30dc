/*
 * Positions two word-art halves, their text and their particle effects in screen pixels. SetScale
 * stores the scale factor, side offsets and text corrections that SetupUI then reads, so SetScale
 * has to run first. If it has not, currentScale is still 0, every scaled term vanishes and the
 * particles get zero scale.
 */
using System;

using UnityEngine;

[Serializable]
public class StrPack
{
	public string str1;
	public string str2;
}

/* 

	Manages the word art animation. Meshes are pieced together from
	all base fonts.

*/

public class WordArt : MonoBehaviour
{
	public Transform left;
	public Transform right;
	
	public BitmapText leftText;
	public BitmapText leftText2;
	public BitmapText rightText;
	public BitmapText rightText2;
	
	public ParticleSystem particles1;
	public ParticleSystem particles2;
	
	public Material fontMaterial;
	
	private float duration = 1;
	private float startTime;
	
	private bool isSetup = false;
	private float xOffset = 1.2f;
	private float yOffset =  1f;
	
	private float left0;
	private float right0;
	private float leftY0;
	private float rightY0;
	private float phase0; 
	
	private float originalSize;
	private float currentScale;
	
	private float lCorr;
	private float rCorr;
	
	private bool rippleFinished;
	
	void Start()
	{
		
	}
	
	public void SetScale(float fac, float lCorr0 = 0, float rCorr0 = 0)
	{
		leftText.SetScale(fac * 0.4f);
		leftText2.SetScale(fac * 0.4f);
		
		rightText.SetScale(fac * 0.4f);
		rightText2.SetScale(fac * 0.4f);
		
		// A fac of 1 gives xOffset 1.2 and yOffset 1.17, and a fac of 2 gives 1.8 and 1.22.
		xOffset = 0.6f + 0.6f * fac;
        yOffset = 1.17f + 0.05f * (fac - 1.0f);
		
		currentScale = fac;
		lCorr = lCorr0;
		rCorr = rCorr0;
	}
	
	public void SetupUI()
	{
		// Screen.width / 2 is integer division, so a 1025-pixel screen gives 512, and right
		// mirrors this across x = 0.
		left.localPosition = new Vector3(Screen.width / 2 - (xOffset) * 100f * UI.uiScale * currentScale, 
										yOffset * 160f * UI.uiScale * currentScale, 
										-2);
		
		right.localPosition = new Vector3(-Screen.width / 2 + (xOffset) * 100f * UI.uiScale * currentScale, 
										 yOffset * 160f * UI.uiScale * currentScale, 
										 -2);
		
		// left0 is left's x plus 40 * uiScale * currentScale, and right0 is right's x minus the
		// same amount.
		left0 = Screen.width / 2 - (xOffset - 0.4f) * 100f * UI.uiScale * currentScale;
		right0 = -Screen.width / 2 + (xOffset - 0.4f) * 100f * UI.uiScale * currentScale;
		leftY0 = yOffset * 160f * UI.uiScale * currentScale;
		rightY0 = yOffset * 160f * UI.uiScale * currentScale;
		
		// Keep the words texts offset in the same way no matter what
		leftText.transform.localPosition = new Vector3(28f * UI.uiScale * currentScale - lCorr, 
													  -23.6f * UI.uiScale * currentScale, 
													  left.localPosition.z);
		
		rightText.transform.localPosition = new Vector3(-27.7f * UI.uiScale * currentScale + rCorr, 
													   -23.6f * UI.uiScale * currentScale, 
													   left.localPosition.z);
		
		particles1.transform.localPosition = left.localPosition;
		particles1.transform.localPosition -= new Vector3(1.9f, 0.1f, 0.3f) * UI.uiScale * currentScale;
		// This multiplies the existing scale, so each SetupUI call compounds it; with uiScale and
		// currentScale both 1, the factor is 3.38.
		particles1.transform.localScale *= 2f * 1.69f * UI.uiScale * currentScale;
		
		particles2.transform.localPosition = right.localPosition;
		particles2.transform.localPosition += new Vector3(2.15f, 0.1f, 0.3f) * UI.uiScale * currentScale;
		particles2.transform.localScale *= 2f * 1.69f * UI.uiScale * currentScale;
	}

	void Update()
	{
	}
	
	void ResetPositions()
	{
	}
	
	public void Play()
	{
	}
	
	public void SetStrings(string str, string str2)
	{
		// Only the second text on each side changes, and leftText and rightText keep their
		// content.
		leftText2.SetString(str);
		rightText2.SetString(str2);
	}
}
