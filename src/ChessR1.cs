/*
 * Moves one red piece along a track of positions in aPosV, one index per step, under the turn
 * state kept in level01. A click while level01.iStep is 150 lets fClick copy the rolled count
 * level01.intNoStep into intRun. Update then spends that count one hop per arrival, bouncing back
 * from step 57 and finishing only on an exact landing there. Most fields are static, so the class
 * acts as a single piece, and the sibling piece classes write these fields directly to carry
 * stacked pieces along.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChessR1 : MonoBehaviour
{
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
		// Only R1 resets intNext here, to 165, the step that 150 also gives it; the other red pieces
		// start at 165 too. fClick hands this value to level01.iStep after a move.
		intNext = 165;
		Debug.Log("R1 Start " + aPosV.length);
	}
	
	public virtual void Update()
	{
		bool bTrue = true;
		Vector3 vTarget;
		
		// A new hop starts only once the last one has arrived. Step 57 flips iDirection, so from
		// 55 with a count of 4 the piece goes 56, 57, 56, 55 and stops short of the finish.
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
			// Finishing needs intRun to hit 0 exactly on 57, for example a count of 2 from 55. The
			// piece then runs back to aPosV[0] at speed 10 instead of the usual 2.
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
			
			// MoveTowards covers at most iSpeed units per second and returns the target itself
			// once in reach, so the equality test below does end the hop.
			myTF.position = Vector3.MoveTowards(myTF.position, vTarget, Time.deltaTime * iSpeed);
			if (myTF.position == vTarget )
			{
				bMove = false;
				bFirst = false;
			}
			if (!(bMove))
			{
				// Facing is set only on the arrival frame, because this block is skipped once
				// bMove and bFirst are both false.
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
		// A piece still at step 0 leaves only when the roll appears in level01.aChessUp, and then
		// moves just one step. Otherwise nothing changes and the roll stays available for another
		// piece.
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
				
				// The count has to be copied before intNoStep is cleared, and clearing it makes
				// any later click return early.
				intRun = level01.intNoStep;
				bMove = true;
				level01.intNoStep = 0;
				iDirection = 1;
				iSpeed = 2;
				// With stacking on, sibling pieces on the same step above 1 receive the same
				// count, direction and speed, so they move together.
				if (level01.canStack == 1)
				{
					if (intStep == ChessR2.intStep && intStep > 1)
					{
						ChessR2.intRun = intRun;
						ChessR2.bMove = true;
						ChessR2.iDirection = 1;
						ChessR2.iSpeed = 2;
					}
					if (intStep == ChessR3.intStep && intStep > 1)
					{
						ChessR3.intRun = intRun;
						ChessR3.bMove = true;
						ChessR3.iDirection = 1;
						ChessR3.iSpeed = 2;
					}
					if (intStep == ChessR4.intStep && intStep > 1)
					{
						ChessR4.intRun = intRun;
						ChessR4.bMove = true;
						ChessR4.iDirection = 1;
						ChessR4.iSpeed = 2;
					}
					
				}
				
				level01.iRedRun = 0;
				level01.iStep = intNext;
				Debug.Log("iStep R1 " + level01.iStep);
			}
			
		}
	}
	
	public virtual IEnumerator w2s()
	{
		yield return new WaitForSeconds(2);
	}
	
	public virtual void wPlayS()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound stays off until iSound is saved
		// as nonzero.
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
	
	public static int intNext = 140;
}
