/*
 * Drives the second red piece with the same step-by-step movement as the first, using its own
 * static copies of the step index, remaining count and movement flags. OnMouseDown accepts a click
 * only while level01.iStep is 150, and fClick turns the rolled count into intRun. Update walks
 * that count off one square per arrival, and a landing exactly on step 57 finishes the piece.
 * fClick also reaches into ChessR1, ChessR3 and ChessR4 to move stacked partners, then stores its
 * identity in level01.iRedRun and passes control on through intNext.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChessR2 : MonoBehaviour
{
	/// <summary>
	/// Same as ChessR1, with its own separate static state; R2 keeps intNext at 165.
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
		
		// Each hop begins after the previous arrival. Reaching 57 with moves left reverses the
		// direction, so 56 with a count of 3 ends on 55.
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
			// Reached only when the count runs out exactly on 57. The step index resets to 0, so
			// the piece travels at speed 10 to aPosV[0] and is then locked out by bFinish.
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
			
			// The movement is frame-rate independent, and MoveTowards snaps onto vTarget once
			// within reach, which makes the equality check reliable.
			myTF.position = Vector3.MoveTowards(myTF.position, vTarget, Time.deltaTime * iSpeed);
			if (myTF.position == vTarget )
			{
				bMove = false;
				bFirst = false;
			}
			if (!(bMove))
			{
				// Runs once per arrival, turning the piece at the listed corner steps.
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
		// At step 0 the roll must match an entry of level01.aChessUp; a match becomes a single
		// step onto the track. Without a match, intNoStep is left as it is.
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
				
				// Clearing intNoStep after the copy consumes the roll, so another click does
				// nothing.
				intRun = level01.intNoStep;
				bMove = true;
				level01.intNoStep = 0;
				iDirection = 1;
				iSpeed = 2;
				// Only pieces past step 1 stack, so pieces at step 0 or step 1 are never carried
				// along.
				if (level01.canStack == 1)
				{
					if (intStep == ChessR1.intStep && intStep > 1)
					{
						ChessR1.intRun = intRun;
						ChessR1.bMove = true;
						ChessR1.iDirection = 1;
						ChessR1.iSpeed = 2;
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
				
				// Records which red piece moved: 1 here, where ChessR1 writes 0.
				level01.iRedRun = 1;
				level01.iStep = intNext;
				Debug.Log("iStep R2 " + level01.iStep);
			}
			
		}
	}
	
	public virtual IEnumerator w2s()
	{
		yield return new WaitForSeconds(2);
	}
	
	public virtual void wPlayS()
	{
		// The step sound is skipped when level01.bJump2 is set; a missing iSound key counts as 0
		// and mutes it.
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
