/*
 * Rolls and shows a six-sided die for level01 steps 120 and 130. fClick saves a face into
 * level01.intNoStep and a 20-frame countdown into intDiceRun. Update flickers faces until the
 * countdown ends and then holds the saved one, and LateUpdate sends level01.iStep to intNext, 130
 * by default. Awake sets position and scale from player prefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class DiceR : MonoBehaviour
{
	public static Transform myTF;
	public Texture2D dice00;
	public Texture2D dice01;
	public Texture2D dice02;
	public Texture2D dice03;
	public Texture2D dice04;
	public Texture2D dice05;
	public Texture2D dice06;
	public Material[] matls;
	public int intDiceRun;
	public int intDiceNo;
	public static int intDiceDisplay = 6;
	public static int intNext = 130;
	public AudioClip audio4Clip;
	public virtual void  Awake()
	{
		Vector3 vp = new Vector3(2.16f, 0.5f, 5.83f);
		Vector3 dzSize = new Vector3(1.5f, 1f, 1.5f);
		bool bChg = false;
		if (PlayerPrefs.GetInt("iPly") != 99)
		{
			vp = new Vector3(3.8f, 0.9f, 3.85f);
			dzSize = new Vector3(0.8f, 1f, 0.8f);
			bChg = true;
		}
		if (bChg && PlayerPrefs.GetInt("diceR") == 1)
		{
			vp = new Vector3(0f, 0.9f, 6.1f);
			dzSize = new Vector3(2f, 1f, 2f);
		}
		
		transform.position = vp;
		transform.localScale = dzSize;
	}
	public virtual void  Start()
	{
		myTF = gameObject.transform;
		myTF.GetComponent<Renderer>().material.mainTexture = dice00;
	}
	public virtual void  Update()
	{
		if (intDiceRun > 0)
		{
			// Each frame with deltaTime below one second lowers the count by exactly one after
			// truncation.
			intDiceRun = (int)(intDiceRun - Time.deltaTime);
			if (intDiceRun % 3 == 0)
				intDiceDisplay = (int)UnityEngine.Random.Range(1f, 7f);
		}
		else if (intDiceNo > 0)
			intDiceDisplay = intDiceNo;
		
		// Faces index matls directly, so face 6 uses matls[6].
		if (matls.Length > 0)
			if (0 <= intDiceDisplay && intDiceDisplay <= 6)
				GetComponent<Renderer>().sharedMaterial = matls[intDiceDisplay];
	}
	public virtual void  OnMouseDown()
	{
		Debug.Log("Dice R -> OnMouseDown ");
		if (level01.iStep != 130)
		    return;
		fClick();
	}
	public virtual void  fClick()
	{
		Debug.Log("fClick");
		// Only one roll at a time: while intNoStep holds a face, clicks return early.
		if (level01.intNoStep != 0)
		    return;
		intDiceNo = (int)UnityEngine.Random.Range(1f, 7f);
		level01.intNoStep = intDiceNo;
		intDiceDisplay = intDiceNo;
		intDiceRun = 20;
		if (PlayerPrefs.GetInt("iSound") == 1)
		{
		    GetComponent<AudioSource>().volume = 0.2f;
		    GetComponent<AudioSource>().PlayOneShot(audio4Clip);
		}
	}
	public virtual void  LateUpdate()
	{
		if (level01.iStep != 130 && level01.iStep != 120)
		    return;
		// Trace: fClick sets 20, 19 frames later it is 1, and the step advances once.
		if (intDiceRun == 1 && level01.intNoStep > 0)
		    level01.iStep = intNext;
	}
	public virtual IEnumerator w2s()
	{
		yield return new WaitForSeconds(1);
	}
}
