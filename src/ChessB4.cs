/*
 * Moves one board piece along the positions in aPosV, one index per step. fClick uses the roll in
 * level01.intNoStep, which is gated on the start square by level01.aChessUp, and then sets
 * level01.iStep. Update advances intStep one index at a time, moves the transform to each position
 * and sets its facing at fixed indices. Going past index 57 reverses the run, while stopping
 * exactly on 57 finishes the piece and returns it to index 0. All move state is static, so ChessB1
 * to ChessB3 update it directly when pieces stack.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class ChessB4 : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform myTF;
	[System.NonSerialized]
	public static int intStep;
	[System.NonSerialized]
	public static int iDirection = 1;
	[System.NonSerialized]
	public static Array aPosV = new Array();
	[System.NonSerialized]
	public static int iSpeed = 2;
	[System.NonSerialized]
	public static bool bFinish;
	[System.NonSerialized]
	public static bool bMove;
	[System.NonSerialized]
	public static int intRun;
	[System.NonSerialized]
	public static int intNext = 365;
	public bool bFirst;
	[System.NonSerialized]
	public static bool bClicked;
	[System.NonSerialized]
	public static int intRT;
	public AudioClip audio4Clip;
	public AudioClip audio4Finish;
	public Material[] matls;
	public virtual void Start ()
	{
		myTF = gameObject.transform;
		bFinish = false;
		intRun = 0;
		bMove = true;
		bFirst = true;
		bClicked = false;
		Debug.Log("Y1 Start " + aPosV.length);
	}

	public virtual void Update ()
	{
		bool bTrue = true;
		// Clearing the flag first makes one request trigger a single attempt.
		if(bClicked)
		{
			bClicked = false;
			fAutoClick();
		}

		Vector3 vTarget;
		vTarget = new Vector3();
		// Start a new hop only when the last one has arrived. Steps beyond 57 count back: from 57
		// with intRun 2 the piece visits 56, 55.
		if ((intRun > 0) && !(bMove))
		{
			bMove = true;
			intRun--;
			if ((intStep == 57))
			{
				iDirection = -1;
			}
			intStep += (iDirection);
			wPlayS();
		}
		else if (((intRun == 0) && !(bMove)) && (intStep == 57))
		{
			Debug.Log("Cube -> Finish !");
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
		if ((bMove == bTrue) || (bFirst == bTrue))
		{
			// MoveTowards lands exactly on the target once it is within reach, so the equality
			// test below does stop the hop.
			myTF.position = Vector3.MoveTowards(myTF.position, vTarget, ((Time.deltaTime) * (iSpeed)));
			if ((myTF.position == vTarget))
			{
				bMove = false;
				bFirst = false;
			}
			// Facing is set on the arrival frame only. Indices not listed keep their current
			// rotation.
			if (!(bMove))
			{
				if (((intStep == 10) || (intStep == 20)) || (intStep == 51))
				{
					myTF.rotation = Quaternion.identity;
				}
				else if ((intStep == 7))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, -90, 0);
				}
				else if ((intStep == 16))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 90, 0);
				}
				else if ((intStep == 23))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 90, 0);
				}
				else if ((intStep == 29))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 180, 0);
				}
				else if ((intStep == 33))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 90, 0);
				}
				else if ((intStep == 36))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 180, 0);
				}
				else if ((intStep == 42))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, -90, 0);
				}
				else if ((intStep == 46))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, 180, 0);
				}
				else if ((intStep == 49))
				{
					myTF.rotation = Quaternion.identity;
					myTF.Rotate(0, -90, 0);
				}
			}
		}
		// When the piece is finished and back at aPosV[0], it gets the first material.
		if (bFinish == bTrue && matls.Length > 0 && myTF.position == (Vector3)aPosV[0])
			GetComponent<Renderer>().sharedMaterial = matls[0];

	}

	public virtual void OnMouseDown ()
	{
		Debug.Log("Cube -> OnMouseDown " + level01.iStep);
		// Clicks are honoured only while level01.iStep is 350.
		if (!((level01.iStep == 350)))
			return;
		fClick();
	}

	public virtual void fClick () 
	{
		if((level01.intNoStep == 0))
			return;
		bool bCanRun = true;
		// On the start square the roll must appear in level01.aChessUp. If it does, the piece
		// moves one step; if not, bCanRun stays false and nothing moves.
		if (((intStep == 0) && !(bFinish)))
		{
			bCanRun = false;
			int i;
			i = 0;
			while (i < level01.aChessUp.Length)
			{
				if ((level01.aChessUp[i] == level01.intNoStep))
				{
					level01.intNoStep = 1;
					bCanRun = true;
					break;
				}
				i++;
			}
		}
		Debug.Log("Cube -> OnMouseDown Run " + level01.intNoStep + ", " + bCanRun);
		if (((level01.intNoStep > 0) && !(bFinish)))
		{
			if((bCanRun)) 
			{
				intRun = level01.intNoStep;
				bMove = true;
				level01.intNoStep = 0;
				iDirection = 1;
				iSpeed = 2;
				
				// With stacking on, pieces on this square above index 1 join the same run.
				if((level01.canStack == 1))
				{
					if((intStep == ChessB2.intStep) && (intStep > 1))
					{
						ChessB2.intRun = intRun;
						ChessB2.bMove = true;
						ChessB2.iDirection = 1;
						ChessB2.iSpeed =  2;
					}
					
					if((intStep == ChessB3.intStep) && (intStep > 1))
					{
						ChessB3.intRun = intRun;
						ChessB3.bMove = true;
						ChessB3.iDirection = 1;
						ChessB3.iSpeed =  2;
					}
					
					if((intStep == ChessB1.intStep) && (intStep > 1))
					{
						ChessB1.intRun = intRun;
						ChessB1.bMove = true;
						ChessB1.iDirection = 1;
						ChessB1.iSpeed =  2;
					}
				}
				
				// Marks this piece as 3. The roll is already zeroed, so it cannot be used twice.
				level01.iBluRun = 3;
				level01.iStep = intNext;
				Debug.Log("iStep Y4 " + level01.iStep);
			}
		}
	}

	public virtual IEnumerator w2s () 
	{
		yield return new WaitForSeconds(2);
	}

	public virtual void fAutoClick () 
	{
		Debug.Log("Cube -> fAutoClick " + level01.iStep);
		// Automatic clicks are honoured only while level01.iStep is 105.
		if (!((level01.iStep == 105)))
			return;
		fClick();
	}

	public virtual void wPlayS () 
	{
		// An unset iSound key reads as 0, so sounds stay silent until it is saved as nonzero.
		if (((PlayerPrefs.GetInt("iSound")) == 0))
			return;
		if (!(level01.bJump2))
			GetComponent<AudioSource>().PlayOneShot(audio4Clip, 2f);
	}

	public virtual void wPlayF () 
	{
		if (((PlayerPrefs.GetInt("iSound")) == 0))
			return;
		GetComponent<AudioSource>().PlayOneShot(audio4Finish, 2f);
	}
}
