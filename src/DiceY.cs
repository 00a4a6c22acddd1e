/*
 * Rolls and shows a six-sided die for level01 steps 220 and 230. fClick stores a face in
 * level01.intNoStep and starts a 20-frame countdown, Update flickers and then holds that face, and
 * LateUpdate moves level01.iStep to intNext. fYlwAI picks a ChessY piece to act on from the
 * current roll and then advances the step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class DiceY : MonoBehaviour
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
	public bool bAuto;
	public static int intRT;
	public static int intNext = 230;
	public AudioClip audio4Clip;
	public virtual void  Awake()
	{
		Vector3 vp = new Vector3(2.16f, 0.5f, -5.83f);
		Vector3 dzSize = new Vector3(1.5f, 1f, 1.5f);
		bool bChg = false;
		if (PlayerPrefs.GetInt("iPly") != 99)
		{
		    vp = new Vector3(3.8f, 0.9f, -3.83f);
		    dzSize = new Vector3(0.8f, 1f, 0.8f);
		    bChg = true;
		}
		if (bChg && PlayerPrefs.GetInt("diceY") == 1)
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
		    intDiceRun = (int)(intDiceRun - Time.deltaTime);
		    // Values 18, 15, ... 0 trigger a random face, so the die flickers every third frame.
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
		Debug.Log("Dice Y -> OnMouseDown ");
		if (level01.iStep != 230)
		    return;
		fClick();
	}
	public virtual void  fClick()
	{
		Debug.Log("fClick");
		// A pending roll (nonzero intNoStep) blocks new clicks.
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
		if (level01.iStep != 230 && level01.iStep != 220)
		    return;
		if (intDiceRun == 1 && level01.intNoStep > 0)
		    level01.iStep = intNext;
	}
	public virtual void  fYlwAI()
	{
		bool IsPicked = false;
		bool IsNumber = false;
		int arrFm = 0;
		// Searches aChessUp for a nonzero entry equal to the roll; zero entries are skipped, so a
		// roll never matches them. E.g. entries {0, 6} with a roll of 6 set IsNumber.
		for (int i = 0; i < level01.aChessUp.Length; i++)
		{
			arrFm = level01.aChessUp[i];
			if (arrFm == 0)
				continue;
			if (arrFm == level01.intNoStep)
			{
				IsNumber = true;
				break;
			}
		}
		if (IsNumber)
		{
		    Debug.Log("Dice Up");
		    // Only on a match: the first of ChessY1 to ChessY4 with intStep 0 and bFinish false
		    // gets bClicked; the rest are left alone.
		    if (ChessY1.intStep == 0 && !ChessY1.bFinish)
		    {
		        IsPicked = true;
		        ChessY1.bClicked = true;
		    }
		    else if (ChessY2.intStep == 0 && !ChessY2.bFinish)
		    {
		        IsPicked = true;
		        ChessY2.bClicked = true;
		    }
		    else if (ChessY3.intStep == 0 && !ChessY3.bFinish)
		    {
		        IsPicked = true;
		        ChessY3.bClicked = true;
		    }
		    else if (ChessY4.intStep == 0 && !ChessY4.bFinish)
		    {
		        IsPicked = true;
		        ChessY4.bClicked = true;
		    }
		}
		// Without a pick nothing is marked; only the roll is logged.
		if (!IsPicked)
		{
			Debug.Log("fYlwAI_Rand " + level01.intNoStep);
		}
		// Runs in every case, so the step advances even when no piece was picked.
		level01.iStep = level01.intNext;
	}
}
