/*
 * Chooses moves for the computer-controlled red and yellow sides, applies board shortcuts (jumps)
 * to a piece once it stops, and sends opponents home when a piece settles on their square. Each AI
 * method picks at most one piece per call and selects it through that piece's fClick, then sets
 * the shared iStep field to pass control onward. The wCheckJump and capture methods also finish by
 * writing iStep. Piece state lives in the ChessXn objects (intStep, intRun, bMove, iSpeed,
 * iDirection), and squares are compared through per-colour tables such as iRedLoc, which map a
 * colour's step count to a shared square number. Jump handling records intStepSave and intStepJump
 * and may set bDoubleJump. The capture checks set intAttack to 99, which makes fStep50 and
 * fStep150 end at once until intAttack is set to another value.
 */
using UnityEngine;

public partial class level01 : MonoBehaviour
{
	/// <summary>
	/// The computer's red move, the twin of fBluAI and fGrnAI: bring a piece out on a take-off roll,
	/// land exactly on 57, capture, land where step % 4 == 3, else a random piece on the board.
	/// </summary>
	public virtual void fRedAI()
	{
		// Set as soon as a piece is clicked. Every later priority block tests it, and the random
		// block breaks after its click, so the method clicks at most one piece per call.
		var voiRedThinkMove = false;
		int iRedThinkMove;
		int iStepSum;
		int iBefore;
		int iMod;
		int iNow = 0;
		int i;
		bool bDiceUp = false;
		int iDice;
		
		// bDiceUp becomes true when any nonzero entry of aChessUp equals the current roll
		// intNoStep. Zero entries never match, and the scan stops at the first hit.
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
		// Without a take-off roll and with all four red step counts summing to zero (for example,
		// all four at step 0), the turn is passed by setting iStep to intNextN and returning
		// before any click. This is the only path that skips the final intNextY.
		if (bDiceUp == false)
		{
			iRedThinkMove = ChessR1.intStep + ChessR2.intStep + ChessR3.intStep + ChessR4.intStep;
			if (iRedThinkMove == 0)
			{
				iStep = intNextN;
				return;
			}
		}
		// Take-off priority: the first piece, in order R1 to R4, that sits at step 0 and is not
		// finished is clicked. If every piece is on the board or finished, nothing is clicked and
		// the next priority runs.
		if (bDiceUp == true)
		{
			Debug.Log("Dice Up");
			if (ChessR1.intStep == 0 && ChessR1.bFinish != true)
			{
				voiRedThinkMove = true;
				jsChessR1.fClick();
			}
			else
			if (ChessR2.intStep == 0 && ChessR2.bFinish != true)
			{
				voiRedThinkMove = true;
				jsChessR2.fClick();
			}
			else
			if (ChessR3.intStep == 0 && ChessR3.bFinish != true)
			{
				voiRedThinkMove = true;
				jsChessR3.fClick();
			}
			else
			if (ChessR4.intStep == 0 && ChessR4.bFinish != true)
			{
				voiRedThinkMove = true;
				jsChessR4.fClick();
			}
		}
		
		if (voiRedThinkMove == false)
		{
			// Exact-finish priority: a piece whose step plus the roll equals 57 is clicked, e.g.
			// step 51 with a roll of 6. The inner flag test stops a later piece from being clicked
			// after an earlier one already matched.
			iStepSum = intNoStep;
			iRedThinkMove = ChessR1.intStep + iStepSum;
			if (iRedThinkMove == 57)
			{
				if (voiRedThinkMove == false)
				{
					voiRedThinkMove = true;
					jsChessR1.fClick();
				}
			}
			iRedThinkMove = ChessR2.intStep + iStepSum;
			if (iRedThinkMove == 57)
			{
				if (voiRedThinkMove == false)
				{
					voiRedThinkMove = true;
					jsChessR2.fClick();
				}
			}
			iRedThinkMove = ChessR3.intStep + iStepSum;
			if (iRedThinkMove == 57)
			{
				if (voiRedThinkMove == false)
				{
					voiRedThinkMove = true;
					jsChessR3.fClick();
				}
			}
			iRedThinkMove = ChessR4.intStep + iStepSum;
			if (iRedThinkMove == 57)
			{
				if (voiRedThinkMove == false)
				{
					voiRedThinkMove = true;
					jsChessR4.fClick();
				}
			}
		}
		if (voiRedThinkMove == false)
		{
			// Capture priority: iBefore starts at the sentinel 99 and receives the index (0 to 3)
			// of the first piece whose landing square holds an opponent. A value of 99 after the
			// loop means no capture was found.
			iStepSum = intNoStep;
			iBefore = 99;
			for (i = 0; i < 4; i++)
			{
				// The if-chain maps the loop index to R1..R4, because the pieces are separate
				// fields and not an array.
				if (i == 0) iNow = ChessR1.intStep;
				else
					if (i == 1) iNow = ChessR2.intStep;
				else
					if (i == 2) iNow = ChessR3.intStep;
				else
					if (i == 3) iNow = ChessR4.intStep;
				
				// Pieces at step 0 or past step 50 are not considered for captures.
				if (iNow == 0 || iNow > 50) continue;
				// iNow changes meaning here, from the piece's step to the square it would land on,
				// read from iRedLoc at step plus roll. A table value of 0 counts as no square and
				// is skipped.
				iNow = (int)iRedLoc[iNow + iStepSum];
				if (iNow == 0) continue;
				// Each opponent's square comes from its own colour's table indexed by its current
				// step, so all colours compare on one square numbering. Opponents at step 0 are
				// looked up the same way, through entry 0 of their table. The first match ends the
				// loop, so the lowest-numbered red piece with a capture wins.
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
				if ((int)iBluLoc[ChessB1.intStep] == iNow)
				{
					iBefore = i;
					break;
				}
				if ((int)iBluLoc[ChessB2.intStep] == iNow)
				{
					iBefore = i;
					break;
				}
				if ((int)iBluLoc[ChessB3.intStep] == iNow)
				{
					iBefore = i;
					break;
				}
				if ((int)iBluLoc[ChessB4.intStep] == iNow)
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
			// Translate the winning index back to the piece to click.
			if (iBefore < 99)
			{
				if (iBefore == 0)
				{
					voiRedThinkMove = true;
					jsChessR1.fClick();
				}
				else
					if (iBefore == 1)
				{
					voiRedThinkMove = true;
					jsChessR2.fClick();
				}
				else
					if (iBefore == 2)
				{
					voiRedThinkMove = true;
					jsChessR3.fClick();
				}
				else
					if (iBefore == 3)
				{
					voiRedThinkMove = true;
					jsChessR4.fClick();
				}
			}
		}
		if (voiRedThinkMove == false)
		{
			// Square-pattern priority: a piece already on the board (iBefore is reused as its
			// current step and must be > 0) is clicked if its landing step l has l % 4 == 3 and 1
			// < l < 47. Example: step 5 with roll 2 gives 7, and 7 % 4 = 3, so it qualifies. Step
			// 44 with roll 3 gives 47, which fails l < 47. The flag test in each condition lets
			// only the first qualifying piece be clicked.
			iStepSum = intNoStep;
			iBefore = ChessR1.intStep;
			iRedThinkMove = ChessR1.intStep + iStepSum;
			iMod = iRedThinkMove % 4;
			if (iMod == 3 && iRedThinkMove > 1 && iRedThinkMove < 47 && voiRedThinkMove == false && iBefore > 0)
			{
				voiRedThinkMove = true;
				jsChessR1.fClick();
			}
			iBefore = ChessR2.intStep;
			iRedThinkMove = ChessR2.intStep + iStepSum;
			iMod = iRedThinkMove % 4;
			if (iMod == 3 && iRedThinkMove > 1 && iRedThinkMove < 47 && voiRedThinkMove == false && iBefore > 0)
			{
				voiRedThinkMove = true;
				jsChessR2.fClick();
			}
			iBefore = ChessR3.intStep;
			iRedThinkMove = ChessR3.intStep + iStepSum;
			iMod = iRedThinkMove % 4;
			if (iMod == 3 && iRedThinkMove > 1 && iRedThinkMove < 47 && voiRedThinkMove == false && iBefore > 0)
			{
				voiRedThinkMove = true;
				jsChessR3.fClick();
			}
			iBefore = ChessR4.intStep;
			iRedThinkMove = ChessR4.intStep + iStepSum;
			iMod = iRedThinkMove % 4;
			if (iMod == 3 && iRedThinkMove > 1 && iRedThinkMove < 47 && voiRedThinkMove == false && iBefore > 0)
			{
				voiRedThinkMove = true;
				jsChessR4.fClick();
			}
		}
		if (voiRedThinkMove == false)
		{
			// Fallback: draw pieces at random until one with a step from 1 to 57 comes up, then
			// click it and leave the loop.
			Debug.Log("fRedAI_Rand " + intNoStep);
			int iRandom;

			iStepSum = intNoStep;
			for (;;)
			{
				// Random.Range with float bounds returns a value from 1 to 5 inclusive. The int
				// cast truncates it to 1..4, and an exact 5 matches no branch, so the loop just
				// draws again.
				iRandom = (int) UnityEngine.Random.Range(1f, 5f);
				Debug.Log("Random " + iRandom);
				if (iRandom == 1)
				{
					iRedThinkMove = ChessR1.intStep + iStepSum;
					// Only the current step decides eligibility here. A piece at step 0 is never
					// chosen, so this fallback moves only pieces already on the board.
					iNow = ChessR1.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiRedThinkMove = true;
						jsChessR1.fClick();
						break;
					}
				}
				else
				if (iRandom == 2)
				{
					iRedThinkMove = ChessR2.intStep + iStepSum;
					iNow = ChessR2.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiRedThinkMove = true;
						jsChessR2.fClick();
						break;
					}
				}
				else
				if (iRandom == 3)
				{
					iRedThinkMove = ChessR3.intStep + iStepSum;
					iNow = ChessR3.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiRedThinkMove = true;
						jsChessR3.fClick();
						break;
					}
				}
				else
				if (iRandom == 4)
				{
					iRedThinkMove = ChessR4.intStep + iStepSum;
					iNow = ChessR4.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiRedThinkMove = true;
						jsChessR4.fClick();
						break;
					}
				}
			}
		}
		// Passes control to intNextY once a move was chosen. The early return above uses intNextN
		// instead.
		iStep = intNextY;
	}

	/// <summary>
	/// The computer's yellow move, with the same priorities as fRedAI.
	/// </summary>
	public virtual void fYlwAI()
	{
		// Same flag role as in fRedAI: once true, no further yellow piece is clicked in this call.
		var voiYlwThinkMove = false;
		int iYlwThinkMove;
		int iStepSum;
		int iBefore;
		int iMod;
		int iNow = 0;
		int i;
		bool bDiceUp = false;
		int iDice;
		
		// Same take-off test as fRedAI: a nonzero aChessUp entry equal to intNoStep.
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
		// Yellow steps summing to zero without a take-off roll pass the turn through intNextN with
		// no click.
		if (bDiceUp == false)
		{
			iYlwThinkMove = ChessY1.intStep + ChessY2.intStep + ChessY3.intStep + ChessY4.intStep;
			if (iYlwThinkMove == 0)
			{
				iStep = intNextN;
				return;
			}
		}
		// Take-off priority for yellow: the first piece at step 0 and not finished, in order Y1 to
		// Y4.
		if (bDiceUp == true)
		{
			Debug.Log("Dice Up");
			if (ChessY1.intStep == 0 && ChessY1.bFinish != true)
			{
				voiYlwThinkMove = true;
				jsChessY1.fClick();
			}
			else
			if (ChessY2.intStep == 0 && ChessY2.bFinish != true)
			{
				voiYlwThinkMove = true;
				jsChessY2.fClick();
			}
			else
			if (ChessY3.intStep == 0 && ChessY3.bFinish != true)
			{
				voiYlwThinkMove = true;
				jsChessY3.fClick();
			}
			else
			if (ChessY4.intStep == 0 && ChessY4.bFinish != true)
			{
				voiYlwThinkMove = true;
				jsChessY4.fClick();
			}
		}
		
		// Exact-finish priority: yellow step plus roll equal to 57, with only the first match
		// clicked.
		if (voiYlwThinkMove == false)
		{
			iStepSum = intNoStep;
			iYlwThinkMove = ChessY1.intStep + iStepSum;
			if (iYlwThinkMove == 57)
			{
				if (voiYlwThinkMove == false)
				{
					voiYlwThinkMove = true;
					jsChessY1.fClick();
				}
			}
			iYlwThinkMove = ChessY2.intStep + iStepSum;
			if (iYlwThinkMove == 57)
			{
				if (voiYlwThinkMove == false)
				{
					voiYlwThinkMove = true;
					jsChessY2.fClick();
				}
			}
			iYlwThinkMove = ChessY3.intStep + iStepSum;
			if (iYlwThinkMove == 57)
			{
				if (voiYlwThinkMove == false)
				{
					voiYlwThinkMove = true;
					jsChessY3.fClick();
				}
			}
			iYlwThinkMove = ChessY4.intStep + iStepSum;
			if (iYlwThinkMove == 57)
			{
				if (voiYlwThinkMove == false)
				{
					voiYlwThinkMove = true;
					jsChessY4.fClick();
				}
			}
		}
		if (voiYlwThinkMove == false)
		{
			// Capture priority for yellow, with 99 as the no-capture sentinel and the first
			// matching index kept.
			iStepSum = intNoStep;
			iBefore = 99;
			for (i = 0; i < 4; i++)
			{
				if (i == 0) iNow = ChessY1.intStep;
				else
					if (i == 1) iNow = ChessY2.intStep;
				else
					if (i == 2) iNow = ChessY3.intStep;
				else
					if (i == 3) iNow = ChessY4.intStep;
				
				if (iNow == 0 || iNow > 50) continue;
				// The landing square comes from iYlwLoc. It is compared against blue, red and
				// green squares, each read from that colour's own table at the opponent's current
				// step.
				iNow = (int)iYlwLoc[iNow + iStepSum];
				if (iNow == 0) continue;
				if ((int)iBluLoc[ChessB1.intStep] == iNow)
				{
					iBefore = i;
					break;
				}
				if ((int)iBluLoc[ChessB2.intStep] == iNow)
				{
					iBefore = i;
					break;
				}
				if ((int)iBluLoc[ChessB3.intStep] == iNow)
				{
					iBefore = i;
					break;
				}
				if ((int)iBluLoc[ChessB4.intStep] == iNow)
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
			if (iBefore < 99)
			{
				if (iBefore == 0)
				{
					voiYlwThinkMove = true;
					jsChessY1.fClick();
				}
				else
					if (iBefore == 1)
				{
					voiYlwThinkMove = true;
					jsChessY2.fClick();
				}
				else
					if (iBefore == 2)
				{
					voiYlwThinkMove = true;
					jsChessY3.fClick();
				}
				else
					if (iBefore == 3)
				{
					voiYlwThinkMove = true;
					jsChessY4.fClick();
				}
			}
		}
		if (voiYlwThinkMove == false)
		{
			// Same l % 4 == 3 and 1 < l < 47 rule as fRedAI, for yellow pieces already on the
			// board.
			iStepSum = intNoStep;
			iBefore = ChessY1.intStep;
			iYlwThinkMove = ChessY1.intStep + iStepSum;
			iMod = iYlwThinkMove % 4;
			if (iMod == 3 && iYlwThinkMove > 1 && iYlwThinkMove < 47 && voiYlwThinkMove == false && iBefore > 0)
			{
				voiYlwThinkMove = true;
				jsChessY1.fClick();
			}
			iBefore = ChessY2.intStep;
			iYlwThinkMove = ChessY2.intStep + iStepSum;
			iMod = iYlwThinkMove % 4;
			if (iMod == 3 && iYlwThinkMove > 1 && iYlwThinkMove < 47 && voiYlwThinkMove == false && iBefore > 0)
			{
				voiYlwThinkMove = true;
				jsChessY2.fClick();
			}
			iBefore = ChessY3.intStep;
			iYlwThinkMove = ChessY3.intStep + iStepSum;
			iMod = iYlwThinkMove % 4;
			if (iMod == 3 && iYlwThinkMove > 1 && iYlwThinkMove < 47 && voiYlwThinkMove == false && iBefore > 0)
			{
				voiYlwThinkMove = true;
				jsChessY3.fClick();
			}
			iBefore = ChessY4.intStep;
			iYlwThinkMove = ChessY4.intStep + iStepSum;
			iMod = iYlwThinkMove % 4;
			if (iMod == 3 && iYlwThinkMove > 1 && iYlwThinkMove < 47 && voiYlwThinkMove == false && iBefore > 0)
			{
				voiYlwThinkMove = true;
				jsChessY4.fClick();
			}
		}
		if (voiYlwThinkMove == false)
		{
			// Random fallback among yellow pieces with a step from 1 to 57. Draws of exactly 5
			// match nothing and repeat.
			Debug.Log("fYlwAI_Rand " + intNoStep);
			int iRandom;

			iStepSum = intNoStep;
			for (;;)
			{
				iRandom = (int) UnityEngine.Random.Range(1f, 5f);
				Debug.Log("Random " + iRandom);
				if (iRandom == 1)
				{
					iYlwThinkMove = ChessY1.intStep + iStepSum;
					iNow = ChessY1.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiYlwThinkMove = true;
						jsChessY1.fClick();
						break;
					}
				}
				else
				if (iRandom == 2)
				{
					iYlwThinkMove = ChessY2.intStep + iStepSum;
					iNow = ChessY2.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiYlwThinkMove = true;
						jsChessY2.fClick();
						break;
					}
				}
				else
				if (iRandom == 3)
				{
					iYlwThinkMove = ChessY3.intStep + iStepSum;
					iNow = ChessY3.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiYlwThinkMove = true;
						jsChessY3.fClick();
						break;
					}
				}
				else
				if (iRandom == 4)
				{
					iYlwThinkMove = ChessY4.intStep + iStepSum;
					iNow = ChessY4.intStep;
					if (iNow > 0 && iNow <= 57)
					{
						voiYlwThinkMove = true;
						jsChessY4.fClick();
						break;
					}
				}
			}
		}
		// Hands control to intNextY, the same value fRedAI sets on its final line.
		iStep = intNextY;
	}

	/// <summary>
	/// Coroutine for the second leg of a red double jump. It clears bDoubleJump and resets
	/// intStepSave and intStepJump to the sentinel 99. If the piece chosen by iRedRun stands on
	/// iRedJumpFm or iRedJumpFm2, it places that piece directly on the matching iRedJumpTo or
	/// iRedJumpTo2 and calls fPlayJ. The four iRedJumpFm branches are tested before the iRedJumpFm2
	/// ones, so the first pair wins if both could match.
	/// </summary>
	public virtual System.Collections.IEnumerator fJumpDoubleR()
	{
		bDoubleJump = false;
		intStepSave = 99;
		intStepJump = 99;
		UnityEngine.Debug.Log("DOUBLEJUMP " + iRedRun);
		if (iRedRun == 0 && ChessR1.intStep == iRedJumpFm)
		{
			intStepSave = ChessR1.intStep;
			// intStep is written directly instead of intRun, so the piece is placed on the target
			// step instead of being given steps to run. bMove, iDirection 1 and iSpeed 4 set it
			// moving, and intStepSave and intStepJump record the start and target steps.
			ChessR1.intStep = iRedJumpTo;
			ChessR1.bMove = true;
			ChessR1.iDirection = 1;
			ChessR1.iSpeed = 4;
			intStepJump = iRedJumpTo;
			fPlayJ();
		}
		else if (iRedRun == 1 && ChessR2.intStep == iRedJumpFm)
		{
			intStepSave = ChessR2.intStep;
			ChessR2.intStep = iRedJumpTo;
			ChessR2.bMove = true;
			ChessR2.iDirection = 1;
			ChessR2.iSpeed = 4;
			intStepJump = iRedJumpTo;
			fPlayJ();
		}
		else if (iRedRun == 2 && ChessR3.intStep == iRedJumpFm)
		{
			intStepSave = ChessR3.intStep;
			ChessR3.intStep = iRedJumpTo;
			ChessR3.bMove = true;
			ChessR3.iDirection = 1;
			ChessR3.iSpeed = 4;
			intStepJump = iRedJumpTo;
			fPlayJ();
		}
		else if (iRedRun == 3 && ChessR4.intStep == iRedJumpFm)
		{
			intStepSave = ChessR4.intStep;
			ChessR4.intStep = iRedJumpTo;
			ChessR4.bMove = true;
			ChessR4.iDirection = 1;
			ChessR4.iSpeed = 4;
			intStepJump = iRedJumpTo;
			fPlayJ();
		}
		else if (iRedRun == 0 && ChessR1.intStep == iRedJumpFm2)
		{
			intStepSave = ChessR1.intStep;
			ChessR1.intStep = iRedJumpTo2;
			ChessR1.bMove = true;
			ChessR1.iDirection = 1;
			ChessR1.iSpeed = 4;
			intStepJump = iRedJumpTo2;
			fPlayJ();
		}
		else if (iRedRun == 1 && ChessR2.intStep == iRedJumpFm2)
		{
			intStepSave = ChessR2.intStep;
			ChessR2.intStep = iRedJumpTo2;
			ChessR2.bMove = true;
			ChessR2.iDirection = 1;
			ChessR2.iSpeed = 4;
			intStepJump = iRedJumpTo2;
			fPlayJ();
		}
		else if (iRedRun == 2 && ChessR3.intStep == iRedJumpFm2)
		{
			intStepSave = ChessR3.intStep;
			ChessR3.intStep = iRedJumpTo2;
			ChessR3.bMove = true;
			ChessR3.iDirection = 1;
			ChessR3.iSpeed = 4;
			intStepJump = iRedJumpTo2;
			fPlayJ();
		}
		else if (iRedRun == 3 && ChessR4.intStep == iRedJumpFm2)
		{
			intStepSave = ChessR4.intStep;
			ChessR4.intStep = iRedJumpTo2;
			ChessR4.bMove = true;
			ChessR4.iDirection = 1;
			ChessR4.iSpeed = 4;
			intStepJump = iRedJumpTo2;
			fPlayJ();
		}
		// fJumpOtherR runs whether or not a branch matched. With no match, intStepSave and
		// intStepJump are still 99.
		fJumpOtherR();
		// w2sN starts only after a one-frame wait, on the frame after the piece was set moving.
		yield return null;
		StartCoroutine_Auto(w2sN());
	}

	/// <summary>
	/// Dispatches the jump check to the red piece indexed by iRedRun (0 to 3). Any other value does
	/// nothing.
	/// </summary>
	public virtual void fJumpR()
	{
		if (iRedRun == 0)
			fCheckR1();
		else if (iRedRun == 1)
			fCheckR2();
		else if (iRedRun == 2)
			fCheckR3();
		else if (iRedRun == 3)
			fCheckR4();
	}

	/// <summary>
	/// A piece with a nonzero intRun is skipped, so the jump check runs only once its run count is
	/// 0. On this early return iStep is left unchanged.
	/// </summary>
	public virtual void fCheckR1()
	{
		if (ChessR1.intRun != 0)
			return;
		wCheckJumpR1();
	}

	/// <summary>
	/// Looks up aRedJump at R1's current step. A positive entry is the step the shortcut leads to,
	/// and an entry of 0 or less means no jump, so only iStep is set. A double jump is flagged when
	/// the piece starts on iRedJumpDouble or iRedJumpDouble2 and the target is iRedJumpFm or
	/// iRedJumpFm2. Example: if aRedJump gives 22 for step 18 and no double jump applies, intRun
	/// becomes 22 - 18 = 4. With a double jump, intStep is set straight to 22. In every case iStep
	/// becomes intNext.
	/// </summary>
	public virtual void wCheckJumpR1()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessR1.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessR1.bMove = true;
			ChessR1.iSpeed = 4;
			ChessR1.iDirection = 1;
			// iLand works out to iJumpTo, the target step.
			iLand = ChessR1.intStep + (iJumpTo - ChessR1.intStep);
			if (ChessR1.intStep == iRedJumpDouble || ChessR1.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessR1.intStep;
			intStepJump = iJumpTo;
			// bTrue is a constant true, and bDoubleJump is a shared field. Among the methods here,
			// only fJumpDoubleR clears it.
			if (bDoubleJump == bTrue)
				ChessR1.intStep = iJumpTo;
			else
				ChessR1.intRun = iJumpTo - ChessR1.intStep;
			// fPlayJ and fJumpOtherR run only when a jump target was found.
			fPlayJ();
			fJumpOtherR();
		}
		iStep = intNext;
	}

	public virtual void fCheckR2()
	{
		if (ChessR2.intRun != 0)
			return;
		wCheckJumpR2();
	}

	/// <summary>
	/// Same steps as wCheckJumpR1, for piece R2.
	/// </summary>
	public virtual void wCheckJumpR2()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessR2.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessR2.bMove = true;
			ChessR2.iSpeed = 4;
			ChessR2.iDirection = 1;
			iLand = ChessR2.intStep + (iJumpTo - ChessR2.intStep);
			if (ChessR2.intStep == iRedJumpDouble || ChessR2.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessR2.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessR2.intStep = iJumpTo;
			else
				ChessR2.intRun = iJumpTo - ChessR2.intStep;
			fPlayJ();
			fJumpOtherR();
		}
		iStep = intNext;
	}

	public virtual void fCheckR3()
	{
		if (ChessR3.intRun != 0)
			return;
		wCheckJumpR3();
	}

	/// <summary>
	/// Same steps as wCheckJumpR1, for piece R3.
	/// </summary>
	public virtual void wCheckJumpR3()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessR3.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessR3.bMove = true;
			ChessR3.iSpeed = 4;
			ChessR3.iDirection = 1;
			iLand = ChessR3.intStep + (iJumpTo - ChessR3.intStep);
			if (ChessR3.intStep == iRedJumpDouble || ChessR3.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessR3.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessR3.intStep = iJumpTo;
			else
				ChessR3.intRun = iJumpTo - ChessR3.intStep;
			fPlayJ();
			fJumpOtherR();
		}
		iStep = intNext;
	}

	public virtual void fCheckR4()
	{
		if (ChessR4.intRun != 0)
			return;
		wCheckJumpR4();
	}

	/// <summary>
	/// Same steps as wCheckJumpR1, for piece R4.
	/// </summary>
	public virtual void wCheckJumpR4()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessR4.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessR4.bMove = true;
			ChessR4.iSpeed = 4;
			ChessR4.iDirection = 1;
			iLand = ChessR4.intStep + (iJumpTo - ChessR4.intStep);
			if (ChessR4.intStep == iRedJumpDouble || ChessR4.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessR4.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessR4.intStep = iJumpTo;
			else
				ChessR4.intRun = iJumpTo - ChessR4.intStep;
			fPlayJ();
			fJumpOtherR();
		}
		iStep = intNext;
	}

	/// <summary>
	/// Yellow dispatch by iYlwRun, mirroring fJumpR. Values outside 0 to 3 do nothing.
	/// </summary>
	public virtual void fJumpY()
	{
		if (iYlwRun == 0)
			fCheckY1();
		else if (iYlwRun == 1)
			fCheckY2();
		else if (iYlwRun == 2)
			fCheckY3();
		else if (iYlwRun == 3)
			fCheckY4();
	}

	public virtual void fCheckY1()
	{
		if (ChessY1.intRun != 0)
			return;
		wCheckJumpY1();
	}

	/// <summary>
	/// Same steps as wCheckJumpR1, applied to Y1 and ending in fJumpOtherY. Y2 to Y4 below repeat
	/// it for their pieces.
	/// </summary>
	public virtual void wCheckJumpY1()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessY1.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessY1.bMove = true;
			ChessY1.iSpeed = 4;
			ChessY1.iDirection = 1;
			iLand = ChessY1.intStep + (iJumpTo - ChessY1.intStep);
			if (ChessY1.intStep == iRedJumpDouble || ChessY1.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessY1.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessY1.intStep = iJumpTo;
			else
				ChessY1.intRun = iJumpTo - ChessY1.intStep;
			fPlayJ();
			fJumpOtherY();
		}
		iStep = intNext;
	}

	public virtual void fCheckY2()
	{
		if (ChessY2.intRun != 0)
			return;
		wCheckJumpY2();
	}

	public virtual void wCheckJumpY2()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessY2.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessY2.bMove = true;
			ChessY2.iSpeed = 4;
			ChessY2.iDirection = 1;
			iLand = ChessY2.intStep + (iJumpTo - ChessY2.intStep);
			if (ChessY2.intStep == iRedJumpDouble || ChessY2.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessY2.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessY2.intStep = iJumpTo;
			else
				ChessY2.intRun = iJumpTo - ChessY2.intStep;
			fPlayJ();
			fJumpOtherY();
		}
		iStep = intNext;
	}

	public virtual void fCheckY3()
	{
		if (ChessY3.intRun != 0)
			return;
		wCheckJumpY3();
	}

	public virtual void wCheckJumpY3()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessY3.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessY3.bMove = true;
			ChessY3.iSpeed = 4;
			ChessY3.iDirection = 1;
			iLand = ChessY3.intStep + (iJumpTo - ChessY3.intStep);
			if (ChessY3.intStep == iRedJumpDouble || ChessY3.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessY3.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessY3.intStep = iJumpTo;
			else
				ChessY3.intRun = iJumpTo - ChessY3.intStep;
			fPlayJ();
			fJumpOtherY();
		}
		iStep = intNext;
	}

	public virtual void fCheckY4()
	{
		if (ChessY4.intRun != 0)
			return;
		wCheckJumpY4();
	}

	public virtual void wCheckJumpY4()
	{
		bool bTrue = true;
		int iJumpTo;
		int iLand;
		iJumpTo = ChessY4.intStep;
		iJumpTo = (int)aRedJump[iJumpTo];
		if (iJumpTo > 0)
		{
			ChessY4.bMove = true;
			ChessY4.iSpeed = 4;
			ChessY4.iDirection = 1;
			iLand = ChessY4.intStep + (iJumpTo - ChessY4.intStep);
			if (ChessY4.intStep == iRedJumpDouble || ChessY4.intStep == iRedJumpDouble2)
			{
				if (iLand == iRedJumpFm)
					bDoubleJump = true;
				if (iLand == iRedJumpFm2)
					bDoubleJump = true;
			}
			intStepSave = ChessY4.intStep;
			intStepJump = iJumpTo;
			if (bDoubleJump == bTrue)
				ChessY4.intStep = iJumpTo;
			else
				ChessY4.intRun = iJumpTo - ChessY4.intStep;
			fPlayJ();
			fJumpOtherY();
		}
		iStep = intNext;
	}

	/// <summary>
	/// Coroutine gate for red captures. wCheckEatR leaves intAttack at 99, so after one check this
	/// coroutine ends at once until intAttack is set to another value. Otherwise it starts
	/// wCheckEatR by name.
	/// </summary>
	public virtual System.Collections.IEnumerator fStep50()
	{
		if (intAttack == 99)
			yield break;
		yield return StartCoroutine("wCheckEatR");
	}

	/// <summary>
	/// Sends home every yellow, blue or green piece that shares a square with a red piece on steps
	/// 2 to 51 whose intRun is 0. Step counts are copied into arrays first, so pieces reset to 0
	/// during the loops are still compared at the step they had on entry.
	/// </summary>
	public virtual void wCheckEatR()
	{
		UnityEngine.Debug.Log("wCheckEatR");
		int[] redSteps = new int[4];
		int[] redRuns = new int[4];
		int[] ylwSteps = new int[4];
		int[] bluSteps = new int[4];
		int[] grnSteps = new int[4];
		redSteps[0] = ChessR1.intStep;
		redSteps[1] = ChessR2.intStep;
		redSteps[2] = ChessR3.intStep;
		redSteps[3] = ChessR4.intStep;
		redRuns[0] = ChessR1.intRun;
		redRuns[1] = ChessR2.intRun;
		redRuns[2] = ChessR3.intRun;
		redRuns[3] = ChessR4.intRun;
		ylwSteps[0] = ChessY1.intStep;
		ylwSteps[1] = ChessY2.intStep;
		ylwSteps[2] = ChessY3.intStep;
		ylwSteps[3] = ChessY4.intStep;
		bluSteps[0] = ChessB1.intStep;
		bluSteps[1] = ChessB2.intStep;
		bluSteps[2] = ChessB3.intStep;
		bluSteps[3] = ChessB4.intStep;
		grnSteps[0] = ChessG1.intStep;
		grnSteps[1] = ChessG2.intStep;
		grnSteps[2] = ChessG3.intStep;
		grnSteps[3] = ChessG4.intStep;
		int i;
		int j;
		int redStep = 0;
		int otherStep;
		int redRun;
		int hit;
		bool bSame;
		UnityEngine.Debug.Log("Check Position ");
		i = 0;
		for (; i < redSteps.Length; i++)
		{
			redStep = redSteps[i];
			redRun = redRuns[i];
			j = 0;
			for (; j < ylwSteps.Length; j++)
			{
				otherStep = ylwSteps[j];
				bSame = false;
				// Squares are compared through each colour's table, so a red step and a yellow
				// step with different numbers can name one square. Only the red piece's step and
				// intRun are range-checked here, not the opponent's step.
				if ((int)iRedLoc[redStep] == (int)iYlwLoc[otherStep])
					bSame = true;
				if (bSame && redStep > 1 && redStep <= 51 && redRun == 0)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Ylw " + otherStep + ", " + j);
					hit = j;
					// A captured piece gets its rotation reset, step 0, bMove set and speed 10,
					// and fPlayE is called. The loop does not stop at a hit, so several opponents
					// on one square are all sent home.
					if (hit == 0)
					{
						ChessY1.myTF.rotation = Quaternion.identity;
						ChessY1.intStep = 0;
						ChessY1.bMove = true;
						ChessY1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessY2.myTF.rotation = Quaternion.identity;
						ChessY2.intStep = 0;
						ChessY2.bMove = true;
						ChessY2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessY3.myTF.rotation = Quaternion.identity;
						ChessY3.intStep = 0;
						ChessY3.bMove = true;
						ChessY3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessY4.myTF.rotation = Quaternion.identity;
						ChessY4.intStep = 0;
						ChessY4.bMove = true;
						ChessY4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		// Same pass against blue pieces, through iBluLoc.
		i = 0;
		for (; i < redSteps.Length; i++)
		{
			redStep = redSteps[i];
			redRun = redRuns[i];
			j = 0;
			for (; j < bluSteps.Length; j++)
			{
				otherStep = bluSteps[j];
				bSame = false;
				if ((int)iRedLoc[redStep] == (int)iBluLoc[otherStep])
					bSame = true;
				if (bSame && redStep > 1 && redStep <= 51 && redRun == 0)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Blue " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessB1.myTF.rotation = Quaternion.identity;
						ChessB1.intStep = 0;
						ChessB1.bMove = true;
						ChessB1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessB2.myTF.rotation = Quaternion.identity;
						ChessB2.intStep = 0;
						ChessB2.bMove = true;
						ChessB2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessB3.myTF.rotation = Quaternion.identity;
						ChessB3.intStep = 0;
						ChessB3.bMove = true;
						ChessB3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessB4.myTF.rotation = Quaternion.identity;
						ChessB4.intStep = 0;
						ChessB4.bMove = true;
						ChessB4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		// Same pass against green pieces, through iGrnLoc.
		i = 0;
		for (; i < redSteps.Length; i++)
		{
			redStep = redSteps[i];
			redRun = redRuns[i];
			j = 0;
			for (; j < grnSteps.Length; j++)
			{
				otherStep = grnSteps[j];
				bSame = false;
				if ((int)iRedLoc[redStep] == (int)iGrnLoc[otherStep])
					bSame = true;
				if (bSame && redStep > 1 && redStep <= 51 && redRun == 0)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Green " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessG1.myTF.rotation = Quaternion.identity;
						ChessG1.intStep = 0;
						ChessG1.bMove = true;
						ChessG1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessG2.myTF.rotation = Quaternion.identity;
						ChessG2.intStep = 0;
						ChessG2.bMove = true;
						ChessG2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessG3.myTF.rotation = Quaternion.identity;
						ChessG3.intStep = 0;
						ChessG3.bMove = true;
						ChessG3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessG4.myTF.rotation = Quaternion.identity;
						ChessG4.intStep = 0;
						ChessG4.bMove = true;
						ChessG4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		// When bDoubleJumpEat is set, every blue piece at step 54 is sent home wherever red
		// stands. redStep in the log is the value the last loop left, which is R4's step.
		if (bDoubleJumpEat)
		{
			j = 0;
			for (; j < bluSteps.Length; j++)
			{
				otherStep = bluSteps[j];
				bSame = false;
				if (otherStep == 54)
					bSame = true;
				if (bSame)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Blue " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessB1.myTF.rotation = Quaternion.identity;
						ChessB1.intStep = 0;
						ChessB1.bMove = true;
						ChessB1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessB2.myTF.rotation = Quaternion.identity;
						ChessB2.intStep = 0;
						ChessB2.bMove = true;
						ChessB2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessB3.myTF.rotation = Quaternion.identity;
						ChessB3.intStep = 0;
						ChessB3.bMove = true;
						ChessB3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessB4.myTF.rotation = Quaternion.identity;
						ChessB4.intStep = 0;
						ChessB4.bMove = true;
						ChessB4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		// intAttack 99 makes fStep50 skip further checks, and iStep moves on to intNext.
		intAttack = 99;
		iStep = intNext;
	}

	/// <summary>
	/// Variant of wCheckEatR that matches squares by step arithmetic instead of tables: yellow step
	/// equals red minus 13 (plus 39 below 13), blue equals red minus 26 (plus 26 below 26), green
	/// equals red minus 39 (plus 13 below 39). Unlike wCheckEatR, it also requires the opponent to
	/// be on steps 2 to 51. It calls no fPlayE and has no double-jump clause.
	/// </summary>
	public virtual void wCheckEatR9()
	{
		UnityEngine.Debug.Log("wCheckEatR");
		int[] redSteps = new int[4];
		int[] redRuns = new int[4];
		int[] ylwSteps = new int[4];
		int[] bluSteps = new int[4];
		int[] grnSteps = new int[4];
		redSteps[0] = ChessR1.intStep;
		redSteps[1] = ChessR2.intStep;
		redSteps[2] = ChessR3.intStep;
		redSteps[3] = ChessR4.intStep;
		redRuns[0] = ChessR1.intRun;
		redRuns[1] = ChessR2.intRun;
		redRuns[2] = ChessR3.intRun;
		redRuns[3] = ChessR4.intRun;
		ylwSteps[0] = ChessY1.intStep;
		ylwSteps[1] = ChessY2.intStep;
		ylwSteps[2] = ChessY3.intStep;
		ylwSteps[3] = ChessY4.intStep;
		bluSteps[0] = ChessB1.intStep;
		bluSteps[1] = ChessB2.intStep;
		bluSteps[2] = ChessB3.intStep;
		bluSteps[3] = ChessB4.intStep;
		grnSteps[0] = ChessG1.intStep;
		grnSteps[1] = ChessG2.intStep;
		grnSteps[2] = ChessG3.intStep;
		grnSteps[3] = ChessG4.intStep;
		int i;
		int j;
		int redStep;
		int otherStep;
		int redRun;
		int hit;
		bool bSame;
		UnityEngine.Debug.Log("Check Position ");
		i = 0;
		for (; i < redSteps.Length; i++)
		{
			redStep = redSteps[i];
			redRun = redRuns[i];
			j = 0;
			for (; j < ylwSteps.Length; j++)
			{
				otherStep = ylwSteps[j];
				bSame = false;
				// Example: red 20 against yellow 7 matches through 20 - 13 = 7, and red 5 against
				// yellow 44 matches through 44 - 39 = 5. Red steps of 52 or more never match.
				if (redStep < 13)
				{
					if (redStep == otherStep - 39 && redStep > 1)
						bSame = true;
				}
				else if (redStep < 52 && redStep - 13 == otherStep && redStep > 1)
					bSame = true;
				if (bSame && otherStep > 1 && otherStep <= 51 && redRun == 0)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Ylw " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessY1.myTF.rotation = Quaternion.identity;
						ChessY1.intStep = 0;
						ChessY1.bMove = true;
						ChessY1.iSpeed = 10;
					}
					else if (hit == 1)
					{
						ChessY2.myTF.rotation = Quaternion.identity;
						ChessY2.intStep = 0;
						ChessY2.bMove = true;
						ChessY2.iSpeed = 10;
					}
					else if (hit == 2)
					{
						ChessY3.myTF.rotation = Quaternion.identity;
						ChessY3.intStep = 0;
						ChessY3.bMove = true;
						ChessY3.iSpeed = 10;
					}
					else if (hit == 3)
					{
						ChessY4.myTF.rotation = Quaternion.identity;
						ChessY4.intStep = 0;
						ChessY4.bMove = true;
						ChessY4.iSpeed = 10;
					}
				}
			}
		}
		i = 0;
		for (; i < redSteps.Length; i++)
		{
			redStep = redSteps[i];
			redRun = redRuns[i];
			j = 0;
			for (; j < ylwSteps.Length; j++)
			{
				// All step arrays hold 4 entries, so the ylwSteps bound also covers bluSteps.
				otherStep = bluSteps[j];
				bSame = false;
				// The blue offset is 26 in both directions: red 30 matches blue 4, and red 10
				// matches blue 36.
				if (redStep < 26)
				{
					if (redStep == otherStep - 26 && redStep > 1)
						bSame = true;
				}
				else if (redStep < 52 && redStep - 26 == otherStep && redStep > 1)
					bSame = true;
				if (bSame && otherStep > 1 && otherStep <= 51 && redRun == 0)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Blue " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessB1.myTF.rotation = Quaternion.identity;
						ChessB1.intStep = 0;
						ChessB1.bMove = true;
						ChessB1.iSpeed = 10;
					}
					else if (hit == 1)
					{
						ChessB2.myTF.rotation = Quaternion.identity;
						ChessB2.intStep = 0;
						ChessB2.bMove = true;
						ChessB2.iSpeed = 10;
					}
					else if (hit == 2)
					{
						ChessB3.myTF.rotation = Quaternion.identity;
						ChessB3.intStep = 0;
						ChessB3.bMove = true;
						ChessB3.iSpeed = 10;
					}
					else if (hit == 3)
					{
						ChessB4.myTF.rotation = Quaternion.identity;
						ChessB4.intStep = 0;
						ChessB4.bMove = true;
						ChessB4.iSpeed = 10;
					}
				}
			}
		}
		i = 0;
		for (; i < redSteps.Length; i++)
		{
			redStep = redSteps[i];
			redRun = redRuns[i];
			j = 0;
			for (; j < ylwSteps.Length; j++)
			{
				otherStep = grnSteps[j];
				bSame = false;
				// Green: red 10 matches green 23 (10 + 13), and red 45 matches green 6 (45 - 39).
				if (redStep < 39)
				{
					if (redStep == otherStep - 13 && redStep > 1)
						bSame = true;
				}
				else if (redStep < 52 && redStep - 39 == otherStep && redStep > 1)
					bSame = true;
				if (bSame && otherStep > 1 && otherStep <= 51 && redRun == 0)
				{
					UnityEngine.Debug.Log("Red " + redStep + " = Green " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessG1.myTF.rotation = Quaternion.identity;
						ChessG1.intStep = 0;
						ChessG1.bMove = true;
						ChessG1.iSpeed = 10;
					}
					else if (hit == 1)
					{
						ChessG2.myTF.rotation = Quaternion.identity;
						ChessG2.intStep = 0;
						ChessG2.bMove = true;
						ChessG2.iSpeed = 10;
					}
					else if (hit == 2)
					{
						ChessG3.myTF.rotation = Quaternion.identity;
						ChessG3.intStep = 0;
						ChessG3.bMove = true;
						ChessG3.iSpeed = 10;
					}
					else if (hit == 3)
					{
						ChessG4.myTF.rotation = Quaternion.identity;
						ChessG4.intStep = 0;
						ChessG4.bMove = true;
						ChessG4.iSpeed = 10;
					}
				}
			}
		}
		// Same ending as wCheckEatR: no further check through fStep50 until intAttack changes,
		// then on to intNext.
		intAttack = 99;
		iStep = intNext;
	}

	/// <summary>
	/// Yellow capture gate with the same intAttack 99 rule as fStep50; it starts wCheckEatY.
	/// </summary>
	public virtual System.Collections.IEnumerator fStep150()
	{
		if (intAttack == 99)
			yield break;
		yield return StartCoroutine("wCheckEatY");
	}

	/// <summary>
	/// Yellow counterpart of wCheckEatR: sends home every red, blue or green piece that shares a board
	/// square with a settled yellow piece and, after a double jump, every green piece on step 54.
	/// </summary>
	public virtual void wCheckEatY()
	{
		UnityEngine.Debug.Log("wCheckEatY");
		int[] ylwSteps = new int[4];
		int[] ylwRuns = new int[4];
		int[] redSteps = new int[4];
		int[] bluSteps = new int[4];
		int[] grnSteps = new int[4];
		ylwSteps[0] = ChessY1.intStep;
		ylwSteps[1] = ChessY2.intStep;
		ylwSteps[2] = ChessY3.intStep;
		ylwSteps[3] = ChessY4.intStep;
		ylwRuns[0] = ChessY1.intRun;
		ylwRuns[1] = ChessY2.intRun;
		ylwRuns[2] = ChessY3.intRun;
		ylwRuns[3] = ChessY4.intRun;
		redSteps[0] = ChessR1.intStep;
		redSteps[1] = ChessR2.intStep;
		redSteps[2] = ChessR3.intStep;
		redSteps[3] = ChessR4.intStep;
		bluSteps[0] = ChessB1.intStep;
		bluSteps[1] = ChessB2.intStep;
		bluSteps[2] = ChessB3.intStep;
		bluSteps[3] = ChessB4.intStep;
		grnSteps[0] = ChessG1.intStep;
		grnSteps[1] = ChessG2.intStep;
		grnSteps[2] = ChessG3.intStep;
		grnSteps[3] = ChessG4.intStep;
		int i;
		int j;
		int ylwStep = 0;
		int otherStep;
		int ylwRun;
		int hit;
		bool bSame;
		UnityEngine.Debug.Log("Check Position ");
		i = 0;
		for (; i < ylwSteps.Length; i++)
		{
			ylwStep = ylwSteps[i];
			ylwRun = ylwRuns[i];
			j = 0;
			for (; j < redSteps.Length; j++)
			{
				otherStep = redSteps[j];
				bSame = false;
				// A yellow piece on steps 2 to 51 with intRun 0 captures when its iYlwLoc square
				// equals the opponent's iRedLoc square. Steps were copied on entry, as in
				// wCheckEatR.
				if ((int)iYlwLoc[ylwStep] == (int)iRedLoc[otherStep])
					bSame = true;
				if (bSame && ylwStep > 1 && ylwStep <= 51 && ylwRun == 0)
				{
					UnityEngine.Debug.Log("Ylw " + ylwStep + " = Red " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessR1.myTF.rotation = Quaternion.identity;
						ChessR1.intStep = 0;
						ChessR1.bMove = true;
						ChessR1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessR2.myTF.rotation = Quaternion.identity;
						ChessR2.intStep = 0;
						ChessR2.bMove = true;
						ChessR2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessR3.myTF.rotation = Quaternion.identity;
						ChessR3.intStep = 0;
						ChessR3.bMove = true;
						ChessR3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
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
		i = 0;
		for (; i < ylwSteps.Length; i++)
		{
			ylwStep = ylwSteps[i];
			ylwRun = ylwRuns[i];
			j = 0;
			for (; j < bluSteps.Length; j++)
			{
				otherStep = bluSteps[j];
				bSame = false;
				if ((int)iYlwLoc[ylwStep] == (int)iBluLoc[otherStep])
					bSame = true;
				if (bSame && ylwStep > 1 && ylwStep <= 51 && ylwRun == 0)
				{
					UnityEngine.Debug.Log("Ylw " + ylwStep + " = Blue " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessB1.myTF.rotation = Quaternion.identity;
						ChessB1.intStep = 0;
						ChessB1.bMove = true;
						ChessB1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessB2.myTF.rotation = Quaternion.identity;
						ChessB2.intStep = 0;
						ChessB2.bMove = true;
						ChessB2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessB3.myTF.rotation = Quaternion.identity;
						ChessB3.intStep = 0;
						ChessB3.bMove = true;
						ChessB3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessB4.myTF.rotation = Quaternion.identity;
						ChessB4.intStep = 0;
						ChessB4.bMove = true;
						ChessB4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		i = 0;
		for (; i < ylwSteps.Length; i++)
		{
			ylwStep = ylwSteps[i];
			ylwRun = ylwRuns[i];
			j = 0;
			for (; j < grnSteps.Length; j++)
			{
				otherStep = grnSteps[j];
				bSame = false;
				if ((int)iYlwLoc[ylwStep] == (int)iGrnLoc[otherStep])
					bSame = true;
				if (bSame && ylwStep > 1 && ylwStep <= 51 && ylwRun == 0)
				{
					UnityEngine.Debug.Log("Ylw " + ylwStep + " = Green " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessG1.myTF.rotation = Quaternion.identity;
						ChessG1.intStep = 0;
						ChessG1.bMove = true;
						ChessG1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessG2.myTF.rotation = Quaternion.identity;
						ChessG2.intStep = 0;
						ChessG2.bMove = true;
						ChessG2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessG3.myTF.rotation = Quaternion.identity;
						ChessG3.intStep = 0;
						ChessG3.bMove = true;
						ChessG3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessG4.myTF.rotation = Quaternion.identity;
						ChessG4.intStep = 0;
						ChessG4.bMove = true;
						ChessG4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		// With bDoubleJumpEat set, green pieces at step 54 are sent home. ylwStep in the log is
		// Y4's step, left by the last loop.
		if (bDoubleJumpEat)
		{
			j = 0;
			for (; j < grnSteps.Length; j++)
			{
				otherStep = grnSteps[j];
				bSame = false;
				if (otherStep == 54)
					bSame = true;
				if (bSame)
				{
					UnityEngine.Debug.Log("Ylw " + ylwStep + " = Green " + otherStep + ", " + j);
					hit = j;
					if (hit == 0)
					{
						ChessG1.myTF.rotation = Quaternion.identity;
						ChessG1.intStep = 0;
						ChessG1.bMove = true;
						ChessG1.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 1)
					{
						ChessG2.myTF.rotation = Quaternion.identity;
						ChessG2.intStep = 0;
						ChessG2.bMove = true;
						ChessG2.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 2)
					{
						ChessG3.myTF.rotation = Quaternion.identity;
						ChessG3.intStep = 0;
						ChessG3.bMove = true;
						ChessG3.iSpeed = 10;
						fPlayE();
					}
					else if (hit == 3)
					{
						ChessG4.myTF.rotation = Quaternion.identity;
						ChessG4.intStep = 0;
						ChessG4.bMove = true;
						ChessG4.iSpeed = 10;
						fPlayE();
					}
				}
			}
		}
		// Marks the check done through intAttack 99 and advances iStep to intNext.
		intAttack = 99;
		iStep = intNext;
	}
}
