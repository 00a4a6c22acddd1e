/*
 * Rolls and shows a six-sided die. fClick draws a face into level01.intNoStep and starts a 20-step
 * countdown. Update flickers random faces through matls until the countdown ends, then shows the
 * rolled face, and LateUpdate moves level01.iStep to intNext near the end. Awake places and sizes
 * the die from player prefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class DiceB : MonoBehaviour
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
	/// <summary>
	/// Static, so every DiceB shares one shown face; face n selects matls[n].
	/// </summary>
	public static int intDiceDisplay = 6;
	public bool bAuto;
	public static int intRT;
	public static int intNext = 230;
	public AudioClip audio4Clip;
	public virtual void  Awake()
	{
		Vector3 vp = new Vector3(-2.16f, 0.5f, -5.83f);
		Vector3 dzSize = new Vector3(1.5f, 1f, 1.5f);
		bool bChg = false;
		if (PlayerPrefs.GetInt("iPly") != 99)
		{
		    vp = new Vector3(-3.87f, 0.9f, -3.81f);
		    dzSize = new Vector3(0.8f, 1f, 0.8f);
		    bChg = true;
		}
		if (bChg && PlayerPrefs.GetInt("diceB") == 1)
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
		bAuto = false;
	}
	public virtual void  Update()
	{
		if (intDiceRun > 0)
		{
		    // Truncation removes exactly one per frame when deltaTime is under a second: 20 -
		    // 0.016 = 19.984 becomes 19.
		    intDiceRun = (int)(intDiceRun - Time.deltaTime);
		    if (intDiceRun % 3 == 0)
		        intDiceDisplay = (int)UnityEngine.Random.Range(1f, 7f);
		}
		else if (intDiceNo > 0)
		    intDiceDisplay = intDiceNo;
		if (matls.Length > 0)
			if (0 <= intDiceDisplay && intDiceDisplay <= 6)
				GetComponent<Renderer>().sharedMaterial = matls[intDiceDisplay];
	}
	public virtual void  OnMouseDown()
	{
		Debug.Log("Dice B -> OnMouseDown ");
		if (level01.iStep != 330)
		    return;
		fClick();
	}
	public virtual void  fClick()
	{
		Debug.Log("fClick");
		// A nonzero intNoStep means a roll is pending, so clicks are ignored until it is 0 again.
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
	public virtual IEnumerator w2s()
	{
		yield return new WaitForSeconds(2);
	}
	public virtual void  LateUpdate()
	{
		if (level01.iStep != 330 && level01.iStep != 320)
		    return;
		// Counting down from 20, intDiceRun is 1 on only one frame, so the step advances once per
		// roll.
		if (intDiceRun == 1 && level01.intNoStep > 0)
		    level01.iStep = intNext;
	}
}
