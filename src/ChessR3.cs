/*
 * Animates the third red piece across the positions in aPosV, advancing its static step index once
 * per arrival until the count held in intRun is used up. Clicks are ignored unless level01.iStep
 * equals 150, and fClick takes the roll from level01.intNoStep. Moving past step 57 bounces the
 * piece back, while ending exactly on 57 sends it home to aPosV[0] as finished. Stacked pieces
 * from ChessR1, ChessR2 and ChessR4 are pushed along through their static fields before control
 * passes to level01.iStep = intNext.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChessR3 : MonoBehaviour
{
	/// <summary>
	/// Same as ChessR1, with its own static state; intNext stays 165.
	/// </summary>
	public static Transform myTF;
	public static int intStep;
	public static bool bFinish;
	public static bool bMove;
	public static int intRun;
	public bool bFirst;
	public static int intRT;
	public AudioClip audio4Clip;
	public bool bPlay;
	public AudioClip audio4Finish;
	public Material[] matls;
	
	public virtual void Start()
	{
		myTF = gameObject.transform;
		bFinish = false;
		intRun = 0;
		bMove = true;
		bFirst = true;
		Debug.Log("R1 Start " + aPosV.length);
	}
	
	public virtual void Update()
	{
		bool bTrue = true;
		Vector3 vTarget;
		
		// One square per completed hop. At 57 the direction turns negative and stays so for the
		// rest of the run; from 54 a count of 5 ends on 55.
		if (intRun > 0 && !(bMove))
		{
			bMove = true;
			intRun--;
			if (intStep == 57)
			{
				iDirection = -1;
			}
			intStep += iDirection;
			wPlayS();
		}
		else if (intRun == 0 && !(bMove) && intStep == 57)
		{
			Debug.Log("Cube -> Finish !");
			// Landing exactly on 57 ends the piece. It runs back to square 0 at speed 10, and
			// fClick refuses it from then on.
			bFinish = true;
		    intStep = 0;
			vTarget = (Vector3)aPosV[intStep];
			bMove = true;
			iSpeed = 10;
			myTF.rotation = Quaternion.identity;
            myTF.Rotate(0, -150, 0);
			wPlayF();
		}
		
		vTarget = (Vector3)aPosV[intStep];
		 
		if (bMove == bTrue || bFirst == bTrue )
		{
			
			// Speed 2 means two units per second. MoveTowards returns the exact target when close
			// enough, which ends the hop.
			myTF.position = Vector3.MoveTowards(myTF.position, vTarget, Time.deltaTime * iSpeed);
			if (myTF.position == vTarget )
			{
				bMove = false;
				bFirst = false;
			}
			if (!(bMove))
			{
				// Orientation changes only on the arrival frame, at fixed corner steps.
				if (intStep == 10 || intStep == 20 || intStep == 51)
				{
					myTF.rotation = Quaternion.identity;
				}
				else if (intStep == 7)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, -90, 0);
				}
				else if (intStep == 16)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 90, 0);
				}
				else if (intStep == 23)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 90, 0);
				}
				else if (intStep == 29)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 180, 0);
				}
				else if (intStep == 33)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 90, 0);
				}
				else if (intStep == 36)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 180, 0);
				}
				else if (intStep == 42)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, -90, 0);
				}
				else if (intStep == 46)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 180, 0);
				}
				else if (intStep == 49)
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, -90, 0);
				}
				
			}
		}
		
		if (bFinish == bTrue && matls.Length > 0)
		{
			if (myTF.position == (Vector3)aPosV[0])
			{
				 GetComponent<Renderer>().sharedMaterial = matls[0];
			}
		}
		
	}
	
	public virtual void OnMouseDown()
	{
		Debug.Log("Cube -> OnMouseDown " + level01.iStep);
		if (level01.iStep != 150)
		{return;}
		fClick();
	}
	
	public virtual void fClick()
	{
		if (level01.intNoStep == 0)
		{
			return;
		}
		
		bool bCanRun = true;
		// A piece at step 0 needs a roll listed in level01.aChessUp and then enters with one step;
		// for other rolls it stays put and the roll remains unused.
		if (intStep == 0 && !(bFinish))
		{
			bCanRun = false;
			int j = 0;
			for (; j < level01.aChessUp.Length; j++)
			{
				if (level01.aChessUp[j] == level01.intNoStep)
				{
					level01.intNoStep = 1;
					bCanRun = true;
					break;
				}
			}
		}
		
		Debug.Log("Cube -> OnMouseDown Run " + level01.intNoStep + ", " + bCanRun);
		if (level01.intNoStep > 0 &&  !(bFinish))
		{
			
			if (bCanRun)
			{
				
				// The count is copied first, then intNoStep is zeroed so the same roll cannot be
				// used twice.
				intRun = level01.intNoStep;
				bMove = true;
				level01.intNoStep = 0;
				iDirection = 1;
				iSpeed = 2;
				// When stacking is allowed, siblings sharing this step beyond step 1 get the same
				// run and move in step.
				if (level01.canStack == 1)
				{
					if (intStep == ChessR2.intStep && intStep > 1)
					{
						ChessR2.intRun = intRun;
						ChessR2.bMove = true;
						ChessR2.iDirection = 1;
						ChessR2.iSpeed = 2;
					}
					if (intStep == ChessR1.intStep && intStep > 1)
					{
						ChessR1.intRun = intRun;
						ChessR1.bMove = true;
						ChessR1.iDirection = 1;
						ChessR1.iSpeed = 2;
					}
					if (intStep == ChessR4.intStep && intStep > 1)
					{
						ChessR4.intRun = intRun;
						ChessR4.bMove = true;
						ChessR4.iDirection = 1;
						ChessR4.iSpeed = 2;
					}
					
				}
				
				// Marks this piece as the one that moved, as 2.
				level01.iRedRun = 2;
				level01.iStep = intNext;
				Debug.Log("iStep R3 " + level01.iStep);
			}
			
		}
	}
	
	public virtual IEnumerator w2s()
	{
		yield return new WaitForSeconds(2);
	}
	
	public virtual void wPlayS()
	{
		// Zero or a missing iSound key keeps this silent, and bJump2 also suppresses the step
		// sound.
		if (PlayerPrefs.GetInt("iSound") == 0)
		{return;}
		if (!(level01.bJump2))
		{GetComponent<AudioSource>().PlayOneShot(audio4Clip, 2f);}
	}
	
	public virtual void wPlayF()
	{
		if (PlayerPrefs.GetInt("iSound") == 0)
		{return;}
		
		GetComponent<AudioSource>().PlayOneShot(audio4Finish, 2f);
	}
	
	public static int iDirection = 1;
	
	public static UnityScript.Lang.Array aPosV = new UnityScript.Lang.Array();
	
	public static int iSpeed = 2;
	
	public static int intNext = 165;
}
