/*
 * Moves one game piece square by square along the positions in aPosV, and sends it home after it
 * lands exactly on square 57. fClick turns the pending roll in level01.intNoStep into a run count
 * and applies the leave-home rule. It also carries along stacked pieces of the other three classes
 * and writes level01.iStep. Update then steps intStep, glides to each square, sets a facing at
 * corner squares and plays sounds. All movement state is static, so the other piece classes read
 * and drive it directly.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
#pragma warning disable 219				// warning CS0219: The variable `x' is assigned but its value is never used
#pragma warning disable 168				// warning CS0168: The variable `v' is declared but never used.
#pragma warning disable 414				// warning CS0414: The private field `a' is assigned but its value is never used.

[Serializable]
public class ChessG1 : MonoBehaviour
{
	//設定///////////////////////////////////////////////////
	[NonSerialized]
	public static int		iDirection = 1;			//-1 back, 1 forward
	[NonSerialized]
	public static Transform myTF;                   //Trnsform of myself.
    /// <summary>
    /// Index into aPosV of the square the piece is on or heading to; 0 is home and 57 is the last
    /// square.
    /// </summary>
    [NonSerialized]
    public static int intStep;
    [NonSerialized]
    public static bool bFinish;
    [NonSerialized]
    public static bool bMove;
	[NonSerialized]
	public static int intRun;
    public bool bFirst;
    [NonSerialized]
    public static bool bClicked;
    [NonSerialized]
    public static int intRT;
    /// <summary>
    /// Update indexes this by intStep from 0 to 57 and casts each entry to Vector3, so it needs 58
    /// Vector3 entries.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array aPosV = new UnityScript.Lang.Array();
    [NonSerialized]
    public static int iSpeed = 2;
    [NonSerialized]
    public static int intNext = 465;

    public AudioClip		audio4Clip;
    public AudioClip		audio4Finish;
	public Material[]	matls;

    // Use this for initialization
    public void Start () {
		myTF = this.gameObject.transform;	//Transform.
		bFinish = false;
		intRun = 0;
        bMove = true;
        bFirst = true;
        bClicked = false;
        Debug.Log("B1 Start " + aPosV.length);
	}
	
    // Update is called once per frame
    public void Update () {
        bool bTrue = true;
        if (bClicked)
        {
            bClicked = false;
            fAutoClick();
		}

        Vector3 vTarget = new Vector3();
		if(intRun>0 && !bMove)
		{
			bMove = true;
			intRun -=1;
			// Overshoot bounces back: from 55 with a run of 4 the piece goes 56, 57, then turns
			// and goes 56, 55, ending on 55.
			if(intStep==57)
				iDirection = -1;
			intStep += iDirection;
            wPlayS();
        }
		else if(intRun==0 && !bMove && intStep==57)
		{
            // Reached only by landing exactly on 57 with no squares left; the piece heads to
            // aPosV[0] at speed 10, and bFinish then makes fClick ignore rolls.
            Debug.Log("Cube -> Finish !");
            bFinish = true;
			intStep = 0;
			vTarget = (Vector3)aPosV[intStep];
			bMove = true;
            iSpeed = 10;
            myTF.rotation = Quaternion.identity; // 清除偏轉
            myTF.Rotate(0.0f, -150.0f, 0.0f);  // 往左轉150度
            wPlayF();
        }
        vTarget = (Vector3)aPosV[intStep];
        if (bMove==bTrue || bFirst==bTrue)
		{
            // MoveTowards never overshoots, so the arrival test below is met on the last frame of
            // each glide.
            myTF.position = Vector3.MoveTowards(myTF.position, vTarget, Time.deltaTime * iSpeed);
			if(myTF.position==vTarget)
			{
				bMove = false;
				bFirst = false;
			}
			// Runs on the arrival frame, also for squares passed mid-run; each turn resets
			// rotation first, so the angles are absolute facings, not added up.
			if(!bMove)
			{  
				if(intStep==10 || intStep==20 || intStep==51) myTF.rotation = Quaternion.identity; 
				else if(intStep==7)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, -90.0f, 0.0f);  // 往左轉90度
				}
				else if(intStep==16)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, 90.0f, 0.0f);  // 往右轉90度
				}
				else if(intStep==23)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, 90.0f, 0.0f);  // 往右轉90度
				}
				else if(intStep==29)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, 180.0f, 0.0f);  // 轉180度
				}
				else if(intStep==33)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, 90.0f, 0.0f);  // 往右轉90度
				}
				else if(intStep==36)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, 180.0f, 0.0f);  // 轉180度
				}
				else if(intStep==42)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, -90.0f, 0.0f);  // 往左轉90度
				}
				else if(intStep==46)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, 180.0f, 0.0f);  // 轉180度
				}
				else if(intStep==49)
				{
					myTF.rotation = Quaternion.identity; // 清除偏轉
					myTF.Rotate(0.0f, -90.0f, 0.0f);  // 往左轉90度
				}
			}
		}

        // A finished piece takes matls[0] once it is back at aPosV[0].
        if (bFinish && matls.Length>0 && myTF.position == (Vector3)aPosV[0]) GetComponent<Renderer>().sharedMaterial = matls[0];
    }

    public void OnMouseDown()
	{
		Debug.Log("Cube -> OnMouseDown " + level01.iStep);
		// Player clicks count only while level01.iStep is 450.
		if(level01.iStep != 450) return;
        fClick();
	}

    public void fClick()
    {
        ////檢查是否按錯了?
        if (level01.intNoStep == 0) return;
        bool bCanRun = true;
        // Leaving home needs a roll listed in level01.aChessUp, which is then cut to 1: a listed 6
        // moves one square. An unlisted roll does nothing and stays pending.
        if (intStep == 0 && !bFinish)
        {
		    bCanRun = false;
		    int i;
		    for (i=0; i<level01.aChessUp.Length; i++) 
			{
				if(level01.aChessUp[i]==level01.intNoStep)
				{
					level01.intNoStep = 1;
					bCanRun=true;
					break;
				}
			}
        }
		Debug.Log("Cube -> OnMouseDown Run "+level01.intNoStep+", "+bCanRun);
        if (level01.intNoStep > 0 && !bFinish)
        {
			if(bCanRun)
			{
				intRun = level01.intNoStep;
				// Direction is reset because a bounce leaves it at -1; the piece already sits on
				// its target, so the arrival check clears bMove on the next frame before the first
				// step.
				bMove=true;
				// Consuming the roll makes repeated clicks return at the top.
				level01.intNoStep = 0; //清除
				iDirection = 1;
				iSpeed = 2;

                // 以下為同堆擺放
                if(level01.canStack == 1)
				{				
					// Pieces on the same square beyond step 1 get the same run and walk along with
					// this one.
					if(intStep==ChessG2.intStep && intStep>1)
					{
						ChessG2.intRun = intRun;
						ChessG2.bMove=true;
						ChessG2.iDirection = 1;
						ChessG2.iSpeed = 2;
					}
					if(intStep==ChessG3.intStep && intStep>1)
					{
						ChessG3.intRun = intRun;
						ChessG3.bMove=true;
						ChessG3.iDirection = 1;
						ChessG3.iSpeed = 2;
					}
					if(intStep==ChessG4.intStep && intStep>1)
					{
						ChessG4.intRun = intRun;
						ChessG4.bMove=true;
						ChessG4.iDirection = 1;
						ChessG4.iSpeed = 2;
					}
				}
                // 0 names this piece to level01; the other three piece classes write 1, 2 and 3.
                level01.iGrnRun = 0;
                level01.iStep = intNext;
                Debug.Log("iStep "+"G1 " + level01.iStep);
            }
        }
    }

    /// <summary>
    /// Waits two seconds and ends; nothing runs after the wait.
    /// </summary>
    public IEnumerator w2s()
	{
		yield return new WaitForSeconds(2); 
	}

    public void fAutoClick()
    {
		Debug.Log("Cube -> fAutoClick " + level01.iStep);
		// Automatic clicks count only while level01.iStep is 105.
		if(level01.iStep != 105) return;
        fClick();
    }

    public void wPlayS()
    {
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound stays off until iSound is saved
		// as nonzero.
		if(PlayerPrefs.GetInt("iSound")==0) return;
		// The step sound is skipped while level01.bJump2 is set; 2 is the volume scale.
		if(!level01.bJump2) GetComponent<AudioSource>().PlayOneShot(audio4Clip, 2);
    }

    public void wPlayF()
    {
		if(PlayerPrefs.GetInt("iSound")==0) return;
        GetComponent<AudioSource>().PlayOneShot(audio4Finish, 2);
    }
}
