/*
 * Drives the blue side of a four-colour race game played on a shared board. fBluAI picks which of
 * the four blue pieces to move for the rolled value, the jump checks carry a landed piece along
 * aRedJump shortcuts, fJumpDoubleB applies a follow-up jump, wCheckEatB sends rival pieces home,
 * and fCheckG_Up decides whether green can move. Each piece has a step along its own colour's
 * track, and the tables iBluLoc, iRedLoc, iYlwLoc and iGrnLoc turn a step into a shared board cell
 * so pieces of different colours can be compared. The methods pass state through shared fields
 * rather than return values: iBluRun names the active blue piece, intStepSave and intStepJump
 * carry a jump's source and target into fJumpOtherB, bDoubleJump is raised by the jump checks and
 * cleared by fJumpDoubleB, and most methods end by setting iStep to intNext, intNextY or intNextN
 * to hand control onward.
 */
using System.Collections;
using UnityEngine;

public partial class level01 : MonoBehaviour
{
    /// <summary>
    /// Picks at most one blue piece for the dice value intNoStep by trying five tiers in order,
    /// each running only while voiBluThinkMove is still false: leave start, land exactly on step
    /// 57, land on a rival's cell, land on a step with remainder 3 mod 4, then a random piece. A
    /// choice is made by calling fClick on that piece's jsChessB object rather than by moving it
    /// here. The method ends with iStep set to intNextY, except for the early exit that sets
    /// intNextN.
    /// </summary>
    public virtual void fBluAI()
    {
        // Raised by whichever tier clicks a piece; every later tier tests it, so one call never
        // clicks two pieces.
        var voiBluThinkMove = false;
        int iBluThinkMove;
        int iStepSum;
        int iBefore;
        int iMod;
        int iNow = 0;
        int i;
        bool bDiceUp = false;
        int iDice;
        
        // Looks for the rolled value in aChessUp, skipping zero entries. A match lets tier one
        // move a piece that is still at step 0.
        foreach (var item in aChessUp)
        {
            iDice = item;
            if (iDice != 0)
            {
                if (iDice == intNoStep)
                {
                    bDiceUp = true;
                    break;
                }
            }
        }
        // With no match and the four steps summing to zero, for example all four pieces at step 0,
        // nothing can move. iStep becomes intNextN and the method returns before the final
        // intNextY assignment. A nonzero sum falls through to the tiers below.
        if (bDiceUp == false)
        {
            iBluThinkMove = ChessB1.intStep + ChessB2.intStep + ChessB3.intStep + ChessB4.intStep;
            if (iBluThinkMove == 0)
            {
                iStep = intNextN;
                return;
            }
        }
        // Tier one takes the first piece, in order B1 to B4, that is at step 0 and not flagged
        // bFinish. If none qualifies, voiBluThinkMove stays false and the later tiers still run
        // even though the value matched aChessUp.
        if (bDiceUp == true)
        {
            Debug.Log("Dice Up");
            if (ChessB1.intStep == 0 && ChessB1.bFinish != true)
            {
                voiBluThinkMove = true;
                jsChessB1.fClick();
            }
            else
            if (ChessB2.intStep == 0 && ChessB2.bFinish != true)
            {
                voiBluThinkMove = true;
                jsChessB2.fClick();
            }
            else
            if (ChessB3.intStep == 0 && ChessB3.bFinish != true)
            {
                voiBluThinkMove = true;
                jsChessB3.fClick();
            }
            else
            if (ChessB4.intStep == 0 && ChessB4.bFinish != true)
            {
                voiBluThinkMove = true;
                jsChessB4.fClick();
            }
        }
        
        // Tier two looks for a piece whose step plus the dice lands exactly on 57, for example
        // step 53 with a roll of 4. All four sums are computed, but the inner check lets only the
        // first match in B1 to B4 order be clicked.
        if (voiBluThinkMove == false)
        {
            iStepSum = intNoStep;
            iBluThinkMove = ChessB1.intStep + iStepSum;
            if (iBluThinkMove == 57)
            {
                if (voiBluThinkMove == false)
                {
                    voiBluThinkMove = true;
                    jsChessB1.fClick();
                }
            }
            iBluThinkMove = ChessB2.intStep + iStepSum;
            if (iBluThinkMove == 57)
            {
                if (voiBluThinkMove == false)
                {
                    voiBluThinkMove = true;
                    jsChessB2.fClick();
                }
            }
            iBluThinkMove = ChessB3.intStep + iStepSum;
            if (iBluThinkMove == 57)
            {
                if (voiBluThinkMove == false)
                {
                    voiBluThinkMove = true;
                    jsChessB3.fClick();
                }
            }
            iBluThinkMove = ChessB4.intStep + iStepSum;
            if (iBluThinkMove == 57)
            {
                if (voiBluThinkMove == false)
                {
                    voiBluThinkMove = true;
                    jsChessB4.fClick();
                }
            }
        }
        // Tier three looks for a capture. iBefore starts at 99 as a "none found" marker and takes
        // the index 0 to 3 of the first blue piece whose landing cell holds any yellow, red or
        // green piece.
        if (voiBluThinkMove == false)
        {
            iStepSum = intNoStep;
            iBefore = 99;
            for (i = 0; i < 4; i++)
            {
                if (i == 0) iNow = ChessB1.intStep;
                else
                    if (i == 1) iNow = ChessB2.intStep;
                else
                    if (i == 2) iNow = ChessB3.intStep;
                else
                    if (i == 3) iNow = ChessB4.intStep;
                
                // Pieces at step 0 or past step 50 are skipped, so the index into iBluLoc is at
                // most 50 plus the dice. The landing step is then turned into a board cell, and a
                // cell value of 0 counts as no cell and is skipped.
                if (iNow == 0 || iNow > 50) continue;
                iNow = (int)iBluLoc[iNow + iStepSum];
                if (iNow == 0) continue;
                // The landing cell is compared with each rival piece's current cell, looked up
                // through that colour's own table. The first hit breaks out of the for loop, so a
                // lower-index blue piece wins over later ones.
                if ((int)iYlwLoc[ChessY1.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iYlwLoc[ChessY2.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iYlwLoc[ChessY3.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iYlwLoc[ChessY4.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iRedLoc[ChessR1.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iRedLoc[ChessR2.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iRedLoc[ChessR3.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iRedLoc[ChessR4.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iGrnLoc[ChessG1.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iGrnLoc[ChessG2.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iGrnLoc[ChessG3.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
                if ((int)iGrnLoc[ChessG4.intStep] == iNow)
                {
                    iBefore = i;
                    break;
                }
            }
            // Maps the found index back to its piece and clicks it. With iBefore still 99 nothing
            // is clicked and tier four runs.
            if (iBefore < 99)
            {
                if (iBefore == 0)
                {
                    voiBluThinkMove = true;
                    jsChessB1.fClick();
                }
                else
                    if (iBefore == 1)
                {
                    voiBluThinkMove = true;
                    jsChessB2.fClick();
                }
                else
                    if (iBefore == 2)
                {
                    voiBluThinkMove = true;
                    jsChessB3.fClick();
                }
                else
                    if (iBefore == 3)
                {
                    voiBluThinkMove = true;
                    jsChessB4.fClick();
                }
            }
        }
        // Tier four picks the first piece not at step 0 whose landing step t has t mod 4 equal to
        // 3 and lies strictly between 1 and 47. For example, step 5 with a roll of 2 gives 7,
        // remainder 3, so it qualifies; step 5 with a roll of 3 gives 8 and does not. The
        // voiBluThinkMove term in each condition stops a second piece being clicked.
        if (voiBluThinkMove == false)
        {
            iStepSum = intNoStep;
            iBefore = ChessB1.intStep;
            iBluThinkMove = ChessB1.intStep + iStepSum;
            iMod = iBluThinkMove % 4;
            if (iMod == 3 && iBluThinkMove > 1 && iBluThinkMove < 47 && voiBluThinkMove == false && iBefore > 0)
            {
                voiBluThinkMove = true;
                jsChessB1.fClick();
            }
            iBefore = ChessB2.intStep;
            iBluThinkMove = ChessB2.intStep + iStepSum;
            iMod = iBluThinkMove % 4;
            if (iMod == 3 && iBluThinkMove > 1 && iBluThinkMove < 47 && voiBluThinkMove == false && iBefore > 0)
            {
                voiBluThinkMove = true;
                jsChessB2.fClick();
            }
            iBefore = ChessB3.intStep;
            iBluThinkMove = ChessB3.intStep + iStepSum;
            iMod = iBluThinkMove % 4;
            if (iMod == 3 && iBluThinkMove > 1 && iBluThinkMove < 47 && voiBluThinkMove == false && iBefore > 0)
            {
                voiBluThinkMove = true;
                jsChessB3.fClick();
            }
            iBefore = ChessB4.intStep;
            iBluThinkMove = ChessB4.intStep + iStepSum;
            iMod = iBluThinkMove % 4;
            if (iMod == 3 && iBluThinkMove > 1 && iBluThinkMove < 47 && voiBluThinkMove == false && iBefore > 0)
            {
                voiBluThinkMove = true;
                jsChessB4.fClick();
            }
        }
        // Tier five draws random pieces until it finds one whose current step is from 1 to 57 and
        // clicks it. The loop exits only through a successful click.
        if (voiBluThinkMove == false)
        {
            Debug.Log("fYlwAI_Rand " + intNoStep);
            int iRandom;

            iStepSum = intNoStep;
            for (;;)
            {
                // Random.Range with float arguments can return any value from 1 to 5 inclusive.
                // The cast therefore yields 1 to 4, and yields 5 only on an exact 5.0, which
                // matches no branch and just causes another draw.
                iRandom = (int) UnityEngine.Random.Range(1f, 5f);
                Debug.Log("Random " + iRandom);
                if (iRandom == 1)
                {
                    iBluThinkMove = ChessB1.intStep + iStepSum;
                    // The range test uses the piece's current step, not the step it would land on.
                    iNow = ChessB1.intStep;
                    if (iNow > 0 && iNow <= 57)
                    {
                        voiBluThinkMove = true;
                        jsChessB1.fClick();
                        break;
                    }
                }
                else
                if (iRandom == 2)
                {
                    iBluThinkMove = ChessB2.intStep + iStepSum;
                    iNow = ChessB2.intStep;
                    if (iNow > 0 && iNow <= 57)
                    {
                        voiBluThinkMove = true;
                        jsChessB2.fClick();
                        break;
                    }
                }
                else
                if (iRandom == 3)
                {
                    iBluThinkMove = ChessB3.intStep + iStepSum;
                    iNow = ChessB3.intStep;
                    if (iNow > 0 && iNow <= 57)
                    {
                        voiBluThinkMove = true;
                        jsChessB3.fClick();
                        break;
                    }
                }
                else
                if (iRandom == 4)
                {
                    iBluThinkMove = ChessB4.intStep + iStepSum;
                    iNow = ChessB4.intStep;
                    if (iNow > 0 && iNow <= 57)
                    {
                        voiBluThinkMove = true;
                        jsChessB4.fClick();
                        break;
                    }
                }
            }
        }
        // Reached after any tier has chosen a piece, so once the early exit is passed the next
        // phase is intNextY.
        iStep = intNextY;
    }

    /// <summary>
    /// Runs the jump check for the blue piece named by iBluRun, 0 for B1 through 3 for B4. Any
    /// other value calls nothing and leaves iStep unchanged.
    /// </summary>
    public virtual void fJumpB()
    {
        Debug.Log(" Jump B =" + iBluRun);
        if (iBluRun == 0) fCheckB1();
        else
            if (iBluRun == 1) fCheckB2();
        else
            if (iBluRun == 2) fCheckB3();
        else
            if (iBluRun == 3) fCheckB4();
    }

    /// <summary>
    /// The jump check runs only once the piece has used up its walking run, that is intRun is 0.
    /// While the piece is still walking this returns without touching iStep.
    /// </summary>
    public virtual void fCheckB1()
    {
        if (ChessB1.intRun != 0) return;
        wCheckJumpB1();
    }

    /// <summary>
    /// aRedJump maps the piece's step to a jump target, and a positive entry means a jump; iJump
    /// works out to that target. bDoubleJump is raised only when the start is iRedJumpDouble or
    /// iRedJumpDouble2 and the target is iRedJumpFm or iRedJumpFm2. It is a shared field, so once
    /// raised it stays raised until fJumpDoubleB clears it. When raised, the step is set straight
    /// to the target. Otherwise intRun is set to the distance so the piece walks there: step 17
    /// with target 21 gives intRun 4. Either way iStep becomes intNext.
    /// </summary>
    public virtual void wCheckJumpB1()
    {
        bool voiSwitch = true;
        int iTemp;
        int iJump;

        iTemp = ChessB1.intStep;
        iTemp = (int)aRedJump[iTemp];
        if (iTemp > 0)
        {
            ChessB1.bMove = true;
            ChessB1.iSpeed = 4;
            ChessB1.iDirection = 1;

            iJump = ChessB1.intStep + (iTemp - ChessB1.intStep);
            if (ChessB1.intStep == iRedJumpDouble || ChessB1.intStep == iRedJumpDouble2)
            {
                if (iJump == iRedJumpFm) bDoubleJump = true;
                if (iJump == iRedJumpFm2) bDoubleJump = true;
            }
            Debug.Log("Jump B1 ccc=" + iTemp + " qqq=" + iJump);
            // Both fields must be set before fJumpOtherB runs, since it moves any other blue
            // pieces still standing on intStepSave to intStepJump.
            intStepSave = ChessB1.intStep;
            intStepJump = iTemp;

            if (bDoubleJump == voiSwitch) ChessB1.intStep = iTemp;
            else ChessB1.intRun = iTemp - ChessB1.intStep;
            fPlayJ();
            fJumpOtherB();
        }
        iStep = intNext;
    }

    /// <summary>
    /// Same guard as fCheckB1, applied to B2.
    /// </summary>
    public virtual void fCheckB2()
    {
        if (ChessB2.intRun != 0) return;
        wCheckJumpB2();
    }


    /// <summary>
    /// Same jump logic as wCheckJumpB1, applied to B2. It shares the aRedJump table, the
    /// double-jump limits and the bDoubleJump flag.
    /// </summary>
    public virtual void wCheckJumpB2()
    {
        bool voiSwitch = true;
        int iTemp;
        int iJump;

        iTemp = ChessB2.intStep;
        iTemp = (int)aRedJump[iTemp];
        if (iTemp > 0)
        {
            ChessB2.bMove = true;
            ChessB2.iSpeed = 4;
            ChessB2.iDirection = 1;

            iJump = ChessB2.intStep + (iTemp - ChessB2.intStep);
            if (ChessB2.intStep == iRedJumpDouble || ChessB2.intStep == iRedJumpDouble2)
            {
                if (iJump == iRedJumpFm) bDoubleJump = true;
                if (iJump == iRedJumpFm2) bDoubleJump = true;
            }
            Debug.Log("Jump B2 ccc=" + iTemp + " qqq=" + iJump);
            intStepSave = ChessB2.intStep;
            intStepJump = iTemp;

            if (bDoubleJump == voiSwitch) ChessB2.intStep = iTemp;
            else ChessB2.intRun = iTemp - ChessB2.intStep;
            fPlayJ();
            fJumpOtherB();
        }
        iStep = intNext;
    }

    /// <summary>
    /// Same guard as fCheckB1, applied to B3.
    /// </summary>
    public virtual void fCheckB3()
    {
        if (ChessB3.intRun != 0) return;
        wCheckJumpB3();
    }

    /// <summary>
    /// Same jump logic as wCheckJumpB1, applied to B3 with the same shared table and flags.
    /// </summary>
    public virtual void wCheckJumpB3()
    {
        bool voiSwitch = true;
        int iTemp;
        int iJump;

        iTemp = ChessB3.intStep;
        iTemp = (int)aRedJump[iTemp];
        if (iTemp > 0)
        {
            ChessB3.bMove = true;
            ChessB3.iSpeed = 4;
            ChessB3.iDirection = 1;

            iJump = ChessB3.intStep + (iTemp - ChessB3.intStep);
            if (ChessB3.intStep == iRedJumpDouble || ChessB3.intStep == iRedJumpDouble2)
            {
                if (iJump == iRedJumpFm) bDoubleJump = true;
                if (iJump == iRedJumpFm2) bDoubleJump = true;
            }
            Debug.Log("Jump B3 ccc=" + iTemp + " qqq=" + iJump);
            intStepSave = ChessB3.intStep;
            intStepJump = iTemp;

            if (bDoubleJump == voiSwitch) ChessB3.intStep = iTemp;
            else ChessB3.intRun = iTemp - ChessB3.intStep;
            fPlayJ();
            fJumpOtherB();
        }
        iStep = intNext;
    }

    /// <summary>
    /// Same guard as fCheckB1, applied to B4.
    /// </summary>
    public virtual void fCheckB4()
    {
        if (ChessB4.intRun != 0) return;
        wCheckJumpB4();
    }

    /// <summary>
    /// Same jump logic as wCheckJumpB1, applied to B4 with the same shared table and flags.
    /// </summary>
    public virtual void wCheckJumpB4()
    {
        bool voiSwitch = true;
        int iTemp;
        int iJump;

        iTemp = ChessB4.intStep;
        iTemp = (int)aRedJump[iTemp];
        if (iTemp > 0)
        {
            ChessB4.bMove = true;
            ChessB4.iSpeed = 4;
            ChessB4.iDirection = 1;

            iJump = ChessB4.intStep + (iTemp - ChessB4.intStep);
            if (ChessB4.intStep == iRedJumpDouble || ChessB4.intStep == iRedJumpDouble2)
            {
                if (iJump == iRedJumpFm) bDoubleJump = true;
                if (iJump == iRedJumpFm2) bDoubleJump = true;
            }
            Debug.Log("Jump B4 ccc=" + iTemp + " qqq=" + iJump);
            intStepSave = ChessB4.intStep;
            intStepJump = iTemp;

            if (bDoubleJump == voiSwitch) ChessB4.intStep = iTemp;
            else ChessB4.intRun = iTemp - ChessB4.intStep;
            fPlayJ();
            fJumpOtherB();
        }
        iStep = intNext;
    }

    /// <summary>
    /// When canStack is 1, every other blue piece standing on intStepSave is moved straight to
    /// intStepJump by assigning its step, with no walking run. The piece named by iBluRun is
    /// excluded because after a walking jump its step still equals intStepSave, since only intRun
    /// was set; without the exclusion it would be placed on the target at once. With canStack other
    /// than 1 nothing moves.
    /// </summary>
    public virtual void fJumpOtherB()
    {
        if (canStack == 1)
        {
            if (iBluRun != 0 && ChessB1.intStep == intStepSave)
            {
                ChessB1.intStep = intStepJump;
                ChessB1.bMove = true;
                ChessB1.iDirection = 1;
                ChessB1.iSpeed = 4;
            }

            if (iBluRun != 1 && ChessB2.intStep == intStepSave)
            {
                ChessB2.intStep = intStepJump;
                ChessB2.bMove = true;
                ChessB2.iDirection = 1;
                ChessB2.iSpeed = 4;
            }

            if (iBluRun != 2 && ChessB3.intStep == intStepSave)
            {
                ChessB3.intStep = intStepJump;
                ChessB3.bMove = true;
                ChessB3.iDirection = 1;
                ChessB3.iSpeed = 4;
            }

            if (iBluRun != 3 && ChessB4.intStep == intStepSave)
            {
                ChessB4.intStep = intStepJump;
                ChessB4.bMove = true;
                ChessB4.iDirection = 1;
                ChessB4.iSpeed = 4;
            }
        }
    }

    /// <summary>
    /// Coroutine for the second leg of a double jump. It clears bDoubleJump, so the next jump check
    /// starts unflagged. It also presets intStepSave and intStepJump to 99, so that when no piece
    /// matches, fJumpOtherB only looks for pieces at step 99. The else-if chain moves at most one
    /// piece: the active piece at iRedJumpFm goes to iRedJumpTo, and this is checked for all four
    /// pieces before the iRedJumpFm2 to iRedJumpTo2 pair. After waiting one frame it starts the
    /// w2sN coroutine.
    /// </summary>
    public virtual IEnumerator fJumpDoubleB()
    {
        bDoubleJump = false;
        intStepSave = 99;
        intStepJump = 99;
        Debug.Log("DOUBLEJUMP " + iBluRun);
        if (iBluRun == 0 && ChessB1.intStep == iRedJumpFm)
        {
            intStepSave = ChessB1.intStep;
            ChessB1.intStep = iRedJumpTo;
            ChessB1.bMove = true;
            ChessB1.iDirection = 1;
            ChessB1.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        }
        else
        if (iBluRun == 1 && ChessB2.intStep == iRedJumpFm)
        {
            intStepSave = ChessB2.intStep;
            ChessB2.intStep = iRedJumpTo;
            ChessB2.bMove = true;
            ChessB2.iDirection = 1;
            ChessB2.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        }
        else
        if (iBluRun == 2 && ChessB3.intStep == iRedJumpFm)
        {
            intStepSave = ChessB3.intStep;
            ChessB3.intStep = iRedJumpTo;
            ChessB3.bMove = true;
            ChessB3.iDirection = 1;
            ChessB3.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        }
        else
        if (iBluRun == 3 && ChessB4.intStep == iRedJumpFm)
        {
            intStepSave = ChessB4.intStep;
            ChessB4.intStep = iRedJumpTo;
            ChessB4.bMove = true;
            ChessB4.iDirection = 1;
            ChessB4.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        }

        else
        
        if (iBluRun == 0 && ChessB1.intStep == iRedJumpFm2)
        {
            intStepSave = ChessB1.intStep;
            ChessB1.intStep = iRedJumpTo2;
            ChessB1.bMove = true;
            ChessB1.iDirection = 1;
            ChessB1.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }
        else
        if (iBluRun == 1 && ChessB2.intStep == iRedJumpFm2)
        {
            intStepSave = ChessB2.intStep;
            ChessB2.intStep = iRedJumpTo2;
            ChessB2.bMove = true;
            ChessB2.iDirection = 1;
            ChessB2.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }
        else
        if (iBluRun == 2 && ChessB3.intStep == iRedJumpFm2)
        {
            intStepSave = ChessB3.intStep;
            ChessB3.intStep = iRedJumpTo2;
            ChessB3.bMove = true;
            ChessB3.iDirection = 1;
            ChessB3.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }
        else
        if (iBluRun == 3 && ChessB4.intStep == iRedJumpFm2)
        {
            intStepSave = ChessB4.intStep;
            ChessB4.intStep = iRedJumpTo2;
            ChessB4.bMove = true;
            ChessB4.iDirection = 1;
            ChessB4.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }
        // Runs whether or not a piece moved, carrying stacked blue pieces along with the second
        // leg.
        fJumpOtherB();
        yield return null;
        StartCoroutine(w2sN());
        
    }

    /// <summary>
    /// Sends rival pieces home when a blue piece that has finished walking shares their board cell.
    /// The steps and run counts of all sixteen pieces are first copied into local int arrays. A
    /// piece reset to step 0 during the scan is therefore still compared by its old step later in
    /// the same call.
    /// </summary>
    public virtual void wCheckEatB()
    {
        Debug.Log("wCheckEatB");

        int[] aInsectR0 = new int[4];
        int[] aInsectR1 = new int[4];
        int[] aInsectY0 = new int[4];
        int[] aInsectY1 = new int[4];
        int[] aInsectB0 = new int[4];
        int[] aInsectB1 = new int[4];
        int[] aInsectG0 = new int[4];
        int[] aInsectG1 = new int[4];
        int iChk;
        int iInsectO;
        int iInsectY;
        int iInsectR;
        int iInsectG;
        int iMovingSeq;
        int iBluStep = 0;
        int iRun;

        bool voiSwitch2 = false;

        aInsectR0[0] = ChessR1.intStep;
        aInsectR0[1] = ChessR2.intStep;
        aInsectR0[2] = ChessR3.intStep;
        aInsectR0[3] = ChessR4.intStep;
        aInsectR1[0] = ChessR1.intRun;
        aInsectR1[1] = ChessR2.intRun;
        aInsectR1[2] = ChessR3.intRun;
        aInsectR1[3] = ChessR4.intRun;
        aInsectY0[0] = ChessY1.intStep;
        aInsectY0[1] = ChessY2.intStep;
        aInsectY0[2] = ChessY3.intStep;
        aInsectY0[3] = ChessY4.intStep;
        aInsectY1[0] = ChessY1.intRun;
        aInsectY1[1] = ChessY2.intRun;
        aInsectY1[2] = ChessY3.intRun;
        aInsectY1[3] = ChessY4.intRun;

        aInsectB0[0] = ChessB1.intStep;
        aInsectB0[1] = ChessB2.intStep;
        aInsectB0[2] = ChessB3.intStep;
        aInsectB0[3] = ChessB4.intStep;
        aInsectB1[0] = ChessB1.intRun;
        aInsectB1[1] = ChessB2.intRun;
        aInsectB1[2] = ChessB3.intRun;
        aInsectB1[3] = ChessB4.intRun;
        aInsectG0[0] = ChessG1.intStep;
        aInsectG0[1] = ChessG2.intStep;
        aInsectG0[2] = ChessG3.intStep;
        aInsectG0[3] = ChessG4.intStep;
        aInsectG1[0] = ChessG1.intRun;
        aInsectG1[1] = ChessG2.intRun;
        aInsectG1[2] = ChessG3.intRun;
        aInsectG1[3] = ChessG4.intRun;
        
        bool voiMove = !ChessR1.myTF.hasChanged;
        if (voiMove) voiMove = !ChessR2.myTF.hasChanged;
        if (voiMove) voiMove = !ChessR3.myTF.hasChanged;
        if (voiMove) voiMove = !ChessR4.myTF.hasChanged;
        if (voiMove) voiMove = !ChessY1.myTF.hasChanged;
        if (voiMove) voiMove = !ChessY2.myTF.hasChanged;
        if (voiMove) voiMove = !ChessY3.myTF.hasChanged;
        if (voiMove) voiMove = !ChessY4.myTF.hasChanged;

        Debug.Log("Check Position ");
        // Red pass: a blue piece counts only with intRun 0 and a step from 2 to 51. Each red piece
        // whose cell through iRedLoc equals that blue cell through iBluLoc is reset, with rotation
        // cleared, step 0, bMove set at speed 10, and fPlayE played. Several red pieces on one
        // cell are all reset.
        for (iMovingSeq = 0; iMovingSeq < aInsectB0.Length; iMovingSeq++)
        {
            iBluStep = aInsectB0[iMovingSeq];
            iRun = aInsectB1[iMovingSeq];
            for (iInsectO = 0; iInsectO < aInsectR0.Length; iInsectO++)
            {
                iChk = aInsectR0[iInsectO];
                voiSwitch2 = false;
                if ((int)iRedLoc[iChk] == (int)iBluLoc[iBluStep]) voiSwitch2 = true;
                
                if (voiSwitch2 == true && iBluStep > 1 && iBluStep <= 51 && iRun == 0)
                {
                    Debug.Log("red " + iBluStep + " = Blue " + iChk + ", " + iInsectO);
                    iInsectR = iInsectO;
                    if (iInsectR == 0)
                    {
                        ChessR1.myTF.rotation = Quaternion.identity;
                        ChessR1.intStep = 0;
                        ChessR1.bMove = true;
                        ChessR1.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectR == 1)
                    {
                        ChessR2.myTF.rotation = Quaternion.identity;
                        ChessR2.intStep = 0;
                        ChessR2.bMove = true;
                        ChessR2.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectR == 2)
                    {
                        ChessR3.myTF.rotation = Quaternion.identity;
                        ChessR3.intStep = 0;
                        ChessR3.bMove = true;
                        ChessR3.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectR == 3)
                    {
                        ChessR4.myTF.rotation = Quaternion.identity;
                        ChessR4.intStep = 0;
                        ChessR4.bMove = true;
                        ChessR4.iSpeed = 10;
                        fPlayE();
                    }
                }
            } // R1~4
        } // B1~4

        // Green pass under the same rules, using iGrnLoc for the rival cell.
        for (iMovingSeq = 0; iMovingSeq < aInsectB0.Length; iMovingSeq++)
        {
            iBluStep = aInsectB0[iMovingSeq];
            iRun = aInsectB1[iMovingSeq];
            for (iInsectO = 0; iInsectO < aInsectG0.Length; iInsectO++)
            {
                iChk = aInsectG0[iInsectO];
                
                voiSwitch2 = false;
                if ((int)iGrnLoc[iChk] == (int)iBluLoc[iBluStep]) voiSwitch2 = true;
                
                if (voiSwitch2 == true && iBluStep > 1 && iBluStep <= 51 && iRun == 0)
                {
                    Debug.Log("Y " + iBluStep + " = B " + iChk + ", " + iInsectO);
                    iInsectG = iInsectO;
                    if (iInsectG == 0)
                    {
                        ChessG1.myTF.rotation = Quaternion.identity;
                        ChessG1.intStep = 0;
                        ChessG1.bMove = true;
                        ChessG1.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectG == 1)
                    {
                        ChessG2.myTF.rotation = Quaternion.identity;
                        ChessG2.intStep = 0;
                        ChessG2.bMove = true;
                        ChessG2.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectG == 2)
                    {
                        ChessG3.myTF.rotation = Quaternion.identity;
                        ChessG3.intStep = 0;
                        ChessG3.bMove = true;
                        ChessG3.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectG == 3)
                    {
                        ChessG4.myTF.rotation = Quaternion.identity;
                        ChessG4.intStep = 0;
                        ChessG4.bMove = true;
                        ChessG4.iSpeed = 10;
                        fPlayE();
                    }
                }
            } // G1~4
        } // B1~4

        // Yellow pass under the same rules, using iYlwLoc for the rival cell.
        for (iMovingSeq = 0; iMovingSeq < aInsectB0.Length; iMovingSeq++)
        {
            iBluStep = aInsectB0[iMovingSeq];
            iRun = aInsectB1[iMovingSeq];
            for (iInsectO = 0; iInsectO < aInsectY0.Length; iInsectO++)
            {
                iChk = aInsectY0[iInsectO];

                voiSwitch2 = false;
                if ((int)iYlwLoc[iChk] == (int)iBluLoc[iBluStep]) voiSwitch2 = true;
                
                if (voiSwitch2 == true && iBluStep > 1 && iBluStep <= 51 && iRun == 0)
                {
                    Debug.Log("Y " + iBluStep + " = B " + iChk + ", " + iInsectO);
                    iInsectY = iInsectO;
                    if (iInsectY == 0)
                    {
                        ChessY1.myTF.rotation = Quaternion.identity;
                        ChessY1.intStep = 0;
                        ChessY1.bMove = true;
                        ChessY1.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectY == 1)
                    {
                        ChessY2.myTF.rotation = Quaternion.identity;
                        ChessY2.intStep = 0;
                        ChessY2.bMove = true;
                        ChessY2.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectY == 2)
                    {
                        ChessY3.myTF.rotation = Quaternion.identity;
                        ChessY3.intStep = 0;
                        ChessY3.bMove = true;
                        ChessY3.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectY == 3)
                    {
                        ChessY4.myTF.rotation = Quaternion.identity;
                        ChessY4.intStep = 0;
                        ChessY4.bMove = true;
                        ChessY4.iSpeed = 10;
                        fPlayE();
                    }
                }
            } // Y1~4

        } // B1~4
        // When bDoubleJumpEat is set, every red piece at step 54 is also sent home, with no
        // comparison to blue cells. The flag is only read here, not cleared, and the log shows the
        // iBluStep left over from the last loop.
        if (bDoubleJumpEat == true)
        {
            for (iInsectO = 0; iInsectO < aInsectR0.Length; iInsectO++)
            {
                iChk = aInsectR0[iInsectO];

                voiSwitch2 = false;
                if (iChk == 54) voiSwitch2 = true;
                
                if (voiSwitch2 == true)
                {
                    Debug.Log("red " + iBluStep + " = Blue " + iChk + ", " + iInsectO);
                    iInsectR = iInsectO;
                    if (iInsectR == 0)
                    {
                        ChessR1.myTF.rotation = Quaternion.identity;
                        ChessR1.intStep = 0;
                        ChessR1.bMove = true;
                        ChessR1.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectR == 1)
                    {
                        ChessR2.myTF.rotation = Quaternion.identity;
                        ChessR2.intStep = 0;
                        ChessR2.bMove = true;
                        ChessR2.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectR == 2)
                    {
                        ChessR3.myTF.rotation = Quaternion.identity;
                        ChessR3.intStep = 0;
                        ChessR3.bMove = true;
                        ChessR3.iSpeed = 10;
                        fPlayE();
                    }
                    else
                    if (iInsectR == 3)
                    {
                        ChessR4.myTF.rotation = Quaternion.identity;
                        ChessR4.intStep = 0;
                        ChessR4.bMove = true;
                        ChessR4.iSpeed = 10;
                        fPlayE();
                    }
                }
            }
        }
        // intAttack is reset to 99 and control passes on with intNext after every call, whether or
        // not anything was captured.
        intAttack = 99;
        iStep = intNext;
    }

    /// <summary>
    /// Decides the next phase for green from the same aChessUp scan that fBluAI uses. The result is
    /// intNextY by default, and intNextN only when the roll is not in aChessUp and all four green
    /// pieces are at step 0. For example, all green pieces at step 0 with a roll outside aChessUp
    /// give intNextN, while the same roll with one green piece at step 3 gives intNextY.
    /// </summary>
    public virtual void fCheckG_Up()
    {
        bool voiSwitch = false;
        int iDice;
        for (int i = 0; i < aChessUp.Length; i++)
        {
            iDice = aChessUp[i];
            if (iDice != 0)
            {
                if (iDice == intNoStep)
                {
                    voiSwitch = true;
                    break;
                }
            }
        }
        iStep = intNextY;
        if (voiSwitch == false)
        {
            if (ChessG1.intStep == 0 && ChessG2.intStep == 0 && ChessG3.intStep == 0 && ChessG4.intStep == 0) iStep = intNextN;
        }
    }
}
