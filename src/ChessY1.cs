/*
 * Moves one yellow piece square by square along the positions in aPosV, indexed by intStep from 0
 * (home) to 57. A click while level01.iStep is 250, or bClicked while it is 105, runs fClick.
 * fClick turns level01.intNoStep into a run length, clears it, can drag stacked yellow pieces
 * along, and sets level01.iStep to intNext. Update then spends intRun one square at a time, and
 * each square is a MoveTowards glide that must end before the next one starts. All movement state
 * is static, so ChessY2, ChessY3 and ChessY4 read and write it directly.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChessY1 : MonoBehaviour
{
    /// <summary>
    /// Static, so every ChessY1 instance shares it, and the last Start to run decides which
    /// transform moves.
    /// </summary>
    [NonSerialized]
    public static Transform myTF;
    /// <summary>
    /// +1 walks toward square 57. Update flips it to -1 at 57, and fClick restores +1.
    /// </summary>
    [NonSerialized]
    public static int iDirection = 1;
    /// <summary>
    /// Update reads aPosV[intStep] every frame, so it needs an entry for each index the piece can
    /// reach, from 0 up to 57.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array aPosV = new UnityScript.Lang.Array();
    /// <summary>
    /// Distance per second passed to MoveTowards: 2 while walking, 10 on the trip home after
    /// finishing.
    /// </summary>
    [NonSerialized]
    public static int iSpeed = 2;
    [NonSerialized]
    public static int intStep;
    [NonSerialized]
    public static int intNext = 265;
    [NonSerialized]
    public static bool bFinish;
    /// <summary>
    /// True while gliding toward aPosV[intStep]. A new square starts only once this is false.
    /// </summary>
    [NonSerialized]
    public static bool bMove;
    /// <summary>
    /// Squares still left in the current move, counted down by one per square.
    /// </summary>
    [NonSerialized]
    public static int intRun;
    /// <summary>
    /// Per-instance flag that keeps the glide running until the piece first reaches its square.
    /// </summary>
    public bool bFirst;
    [NonSerialized]
    public static bool bClicked;
    [NonSerialized]
    public static int intRT;
    
	public AudioClip audio4Clip;
    public AudioClip audio4Finish;
    public Material[] matls;
	
	/// <summary>
	/// intStep is not reset here, so the first frames glide the piece to whatever square intStep
	/// already holds.
	/// </summary>
	public virtual void Start()
	{
		myTF = gameObject.transform;
        bFinish = false;
        intRun = 0;
        bMove = true;
        bFirst = true;
        bClicked = false;
		Debug.Log("Y1 Start " + aPosV.length);
	}

    public virtual void Update()
    {
        if (bClicked == true)
        {
            // Cleared before fAutoClick so it acts once, even when fAutoClick rejects the call.
            bClicked = false;
            fAutoClick();
        }

        Vector3 vTarget = new Vector3();

        // A new square starts only after the previous leg ends. Reaching 57 with squares left
        // reverses the walk: from 55 with intRun 4 the piece visits 56, 57, 56 and then 55.
        if ((intRun > 0) && (bMove == false))
        {
            bMove = true;

            intRun--;
            if (intStep == 57)
                iDirection = -1;

            intStep = intStep + iDirection;

            wPlayS();
        }
        else if ((intRun == 0) && (bMove == false) && (intStep == 57))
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

        if ((bMove == true) || (bFirst == true))
        {
            // MoveTowards never overshoots, so the piece lands exactly on vTarget and the equality
            // test ends the leg.
            myTF.position = Vector3.MoveTowards(myTF.position, vTarget, Time.deltaTime * iSpeed);

            if (myTF.position == vTarget)
            {
                bMove = false;
                bFirst = false;
            }

            // Runs only on the frame a leg ends. The heading set on a listed square lasts until
            // another listed square: landing on 7 turns it to -90 until square 10 resets it.
            if (bMove == false)
            {
                if ((intStep == 10) || (intStep == 20) || (intStep == 51))
                {
                    myTF.rotation = Quaternion.identity;
                }
                else
                {
                    if (intStep == 7)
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
        }

        // Once the piece is finished and home, this assigns matls[0] through sharedMaterial, which
        // avoids a per-renderer copy.
        if ((bFinish == true) && (matls.Length > 0) && myTF.position == (Vector3)aPosV[0])
            GetComponent<Renderer>().sharedMaterial = matls[0];
    }

    public virtual void OnMouseDown()
    {
        Debug.Log("Cube -> OnMouseDown " + level01.iStep);
		// Clicks in any other level01 state are only logged.
		if (level01.iStep != 250)
			return;
		
		fClick();
    }

    public virtual void fClick()
    {
        if (level01.intNoStep == 0)
            return;

        bool bCanRun = true;

        // A piece at home leaves only on a value found in level01.aChessUp, and then moves just
        // one square. For example, if aChessUp holds 6 and intNoStep is 6, intNoStep becomes 1.
        // Any other value leaves the steps unused.
        if ((intStep == 0) && (!bFinish))
        {
            bCanRun = false;
            for (int i = 0; i < level01.aChessUp.Length; i++)
            {
                if (level01.aChessUp[i] == level01.intNoStep)
                {
                    level01.intNoStep = 1;
                    bCanRun = true;
                    break;
                }
            }
        }

        Debug.Log("Cube -> OnMouseDown Run " + level01.intNoStep + ", " + bCanRun);

        if ((level01.intNoStep > 0) && (!bFinish))
        {
            if (bCanRun == true)
            {
                intRun = level01.intNoStep;
                bMove = true;
                // Consumes the steps so a second click cannot reuse them.
                level01.intNoStep = 0;

                iDirection = 1;
                iSpeed = 2;
				
				// With stacking on, each other yellow piece on this square gets the same run and
				// walks along. Squares 0 and 1 are excluded.
				if ( level01.canStack == 1 ){
					if ( (intStep == ChessY2.intStep) && (intStep > 1) ){
					ChessY2.intRun = intRun;
					ChessY2.bMove = true;
					ChessY2.iDirection = 1;
					ChessY2.iSpeed = 2;
					}
					
					if ( (intStep == ChessY3.intStep) && (intStep > 1) ){
					ChessY3.intRun = intRun;
					ChessY3.bMove = true;
					ChessY3.iDirection = 1;
					ChessY3.iSpeed = 2;
					}
					
					if ( (intStep == ChessY4.intStep) && (intStep > 1) ){
					ChessY4.intRun = intRun;
					ChessY4.bMove = true;
					ChessY4.iDirection = 1;
					ChessY4.iSpeed = 2;
					}
				}

                // Tells level01 which yellow piece moved (0 for Y1) and hands the turn to state
                // 265.
                level01.iYlwRun = 0;
                level01.iStep = intNext;

                Debug.Log("iStep Y1 " + level01.iStep);
            }
        }
    }

    /// <summary>
    /// Yields one two-second wait; the delay applies only when the method is run as a coroutine.
    /// </summary>
    public virtual IEnumerator w2s()
    {
        yield return new WaitForSeconds(2);
    }

    public virtual void fAutoClick()
    {
        Debug.Log("Cube -> fAutoClick " + level01.iStep);
		// Same path as a click, but only while level01.iStep is 105.
		if (level01.iStep != 105)
			return;
		
		fClick();
    }

    public virtual void wPlayS()
    {
        // GetInt returns 0 for a missing key, so the sound stays off until iSound is stored as
        // nonzero.
        if (PlayerPrefs.GetInt("iSound") == 0)
            return;

        // The step sound is skipped while level01.bJump2 is true.
        if (level01.bJump2 == false)
            GetComponent<AudioSource>().PlayOneShot(audio4Clip, 2f);
    }

    public virtual void wPlayF()
    {
        if (PlayerPrefs.GetInt("iSound") == 0)
            return;

        GetComponent<AudioSource>().PlayOneShot(audio4Finish, 2f);
    }
}
