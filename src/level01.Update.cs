/*
 * Runs a four-colour board game one turn at a time from Update. iStep holds the current state: red
 * uses 100–199, yellow 200–299, blue 300–399 and green 400–499. Each colour's block runs the same
 * sequence: set up, wait, roll, move, capture check, jump, handle sixes, then hand over to the
 * next colour. The bStep array latches each state so its body runs once per turn, and the x05
 * state clears that block's latches. Many states set intNext or intNextY/intNextN and then call a
 * helper such as w0sN or fCheckR_Up, which writes the next iStep. When one colour's four pieces
 * all report bFinish, the machine parks at 9999.
 */
using UnityEngine;
using System.Collections;

public partial class level01 : MonoBehaviour {
	public void Update (){
		// Logs the whole turn state on every frame: current state, rolled value, and the index of
		// each colour's mover.
		Debug.Log ("level01.iStep -> " + iStep + ", "+intNoStep +" , R=" + iRedRun +" , Y=" + iYlwRun +" , B=" + iBluRun +" , G=" + iGrnRun) ;
		// The volume is forced to 0.5 every frame, so any change made elsewhere lasts only until
		// the next Update.
		GetComponent<AudioSource>().volume = 0.5f;
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound stays paused until "iSound" has
		// been stored as 1.
		if (PlayerPrefs.GetInt("iSound")==1)  {       // Sound ON
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
		}  else  {   // Sound Off
			if (GetComponent<AudioSource>().isPlaying)
				GetComponent<AudioSource>().Pause();
		}
		int        i ;
		int        cRun ;
		int        z ;
		
		// z is the summed intRun of all sixteen pieces. Each colour's x10 state waits until it is
		// zero before starting a turn.
		z  = ChessR1.intRun + ChessR2.intRun + ChessR3.intRun + ChessR4.intRun + 
			 ChessY1.intRun + ChessY2.intRun + ChessY3.intRun + ChessY4.intRun + 
			 ChessB1.intRun + ChessB2.intRun + ChessB3.intRun + ChessB4.intRun + 
			 ChessG1.intRun + ChessG2.intRun + ChessG3.intRun + ChessG4.intRun  ;
		// The win check runs before the switch, so the 9999 it sets takes effect in the same
		// frame. No case matches 9999, so turn handling stops. Red is tested first, so it wins if
		// two colours finished together.
		if (ChessR1.bFinish && ChessR2.bFinish && ChessR3.bFinish && ChessR4.bFinish) {
			winChess = 0 ;
			StartCoroutine( w5sq()) ;
			iStep = 9999 ;
		} else if (ChessY1.bFinish && ChessY2.bFinish && ChessY3.bFinish && ChessY4.bFinish) {
			winChess = 1 ;
			StartCoroutine( w5sq()) ;
			iStep = 9999 ;
		} else if (ChessB1.bFinish && ChessB2.bFinish && ChessB3.bFinish && ChessB4.bFinish) {
			winChess = 2 ;
			StartCoroutine( w5sq()) ;
			iStep = 9999 ;
		} else if (ChessG1.bFinish && ChessG2.bFinish && ChessG3.bFinish && ChessG4.bFinish) {
			winChess = 3 ;
			StartCoroutine( w5sq()) ;
			iStep = 9999 ;
		}
		switch (iStep) {
		// ---------------- Red ----------------
		case 100 :
			iDice6 = 0 ;
			iStep = 105 ;
			b6Time = 0 ;
			txtChess = 1 ;
			timeDlg = 2.0f ;
			break ;
		case 105 :
			// Clears the latches for every red state (100–199), so each of them can run again on
			// this turn or on a replay after a six.
			for (i=100 ; i<200 ; i++) bStep[i] = false ;
			bStep[iStep] = true ;
			bDice6 = false ;
			iStep = 110 ;
			intNoStep = 0 ;
			// 99 matches none of the indices 0–3 that fJumpOtherR compares against, so until a
			// mover is chosen, no red piece is excluded.
			iRedRun = 99 ;
			bDoubleJump = false ;
			bDoubleJumpEat = false ;
			bJump2 = false ;
			break ;
		case 110 :
			// Waits until no piece anywhere has a nonzero summed intRun and fCheckMoveRA passes.
			// Only then is the turn routed.
			if (z != 0 || !fCheckMoveRA()) break ;
			arrowRYBG.intLoc = 1 ;
			intNoStep = 0 ;
			// aChessJoin[0] selects the mode. 2 rolls automatically and goes to the AI move at
			// 160. 0 skips red and jumps straight to yellow's 200. Any other value waits at 130,
			// with the dice told to continue at 140.
			if (aChessJoin[0] == 2) {
				iStep = 120 ;
				DiceR.intNext = 160 ;
				arrowR.showit = true ;
				timeDlg = 1.0f ;
			} else if (aChessJoin[0] == 0) {
				iStep = 200 ;
			} else {
				iStep = 130 ;
				DiceR.intNext = 140 ;
				arrowR.showit = true ;
			}
			break ;
		case 120 :
			// Latch guard: this state's body runs once, then the state idles here until something
			// else changes iStep.
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Auto Dice r") ;
			DiceR.intNext = 160 ;
			// DiceR.intNext is set again just before the automatic click, so the roll continues
			// into the AI move at 160.
			jsDiceR.fClick() ;
			break ;
		case 130 :
			// Idles every frame; Update never leaves 130 on its own. 110 has already set
			// DiceR.intNext to 140.
			break ;
		case 140 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNextY = 150 ;
			intNextN = 190 ;
			// fCheckR_Up sends iStep to 150 when the roll can be played. It sends it to 190 when
			// the roll is not in aChessUp and every red piece still has intStep 0.
			fCheckR_Up() ;
			break ;
		case 150 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			// A third six in a row is handled here. With iDice6 already 2 and a roll of 6, the
			// state goes to 190 through fDice666. There iDice6 becomes 3 and all red pieces are
			// sent back.
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 190 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				// For a human move, each red piece is given 165 as its next state. The machine
				// stays latched in 150 meanwhile.
				ChessR1.intNext = 165 ;
				ChessR2.intNext = 165 ;
				ChessR3.intNext = 165 ;
				ChessR4.intNext = 165 ;
			}
			break ;
		case 160 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 190 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				intNext = 165 ;
				intNextY = 165 ;
				intNextN = 190 ;
				// fRedAI gets both a single next state (intNext 165) and a yes/no pair (165 or
				// 190). A roll that leaves nothing to move can therefore skip to the six handling.
				fRedAI() ;
			}
			break ;
		case 165 :
			// Waits until fCheckMoveRA passes and the red pieces' summed intRun is zero, so the
			// capture check sees the pieces at rest.
			if (!fCheckMoveRA()) break ;
			cRun = ChessR1.intRun + ChessR2.intRun + ChessR3.intRun + ChessR4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Level01 165") ;
			intNext = 170 ;
			wCheckEatR() ;
			break ;
		case 170 :
			if (!fCheckMoveR()) {
				Debug.Log ("170 Break ") ;
				break ;
			}
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			// bJump2 is set before fJumpR so the jump code can see that the first capture check
			// has already run.
			bJump2 = true ;
			intNext = 175 ;
			fJumpR() ;
			break ;
		case 175 :
			// Same settle-and-capture pattern as 165, run again after the jump has been carried
			// out.
			if (!fCheckMoveRA()) break ;
			cRun = ChessR1.intRun + ChessR2.intRun + ChessR3.intRun + ChessR4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 180 ;
			wCheckEatR() ;
			break ;
		case 180 :
			if (!fCheckMoveR()) {
				Debug.Log ("180 Break ") ;
				break ;
			}
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			// bDoubleJump comes from the jump step. When it is set, fJumpDoubleR runs as a
			// coroutine and is given 185 as its next state. Otherwise the double jump is skipped
			// and 185 is entered directly.
			if (bDoubleJump) {
				bDoubleJumpEat = true ;
				intNext = 185 ;
				StartCoroutine( fJumpDoubleR()) ;
			} else {
				iStep = 185 ;
			}
			break ;
		case 185 :
			// Unlike 165 and 175, this state does not call fCheckMoveRA. It only waits for the red
			// pieces' summed intRun to reach zero before the last capture check.
			cRun = ChessR1.intRun + ChessR2.intRun + ChessR3.intRun + ChessR4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 190 ;
			wCheckEatR() ;
			break ;
		case 190 :
			if (!fCheckMoveRA()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			// Counts consecutive sixes. For example, a first six leaves iDice6 at 1 and replays
			// from 105, and a second six makes it 2. A third six arrives through the 150/160
			// branch and makes it 3.
			if (bDice6) iDice6++ ;
			if (iDice6 < 3 && bDice6) {
				// Replays through 105 rather than 100, so iDice6 keeps its count. b6Time is set to
				// the current time plus timeDlg: 2 seconds for a human, 1 for the automatic
				// player.
				intNext = 105 ;
				fPlayH() ;
				b6Time = Time.time + timeDlg ;
				w0sN() ;
			} else if (bDice6 && iDice6 > 2) {
				// After three sixes, each red piece is set to intStep 0 with bMove raised, sending
				// it back to the start. The turn then ends.
				ChessR1.intStep = 0 ;
				ChessR1.bMove = true ;
				ChessR2.intStep = 0 ;
				ChessR2.bMove = true ;
				ChessR3.intStep = 0 ;
				ChessR3.bMove = true ;
				ChessR4.intStep = 0 ;
				ChessR4.bMove = true ;
				iStep = 195 ;
				fPlay6() ;
			} else if (!bDice6) {
				iStep = 195 ;
			}
			break ;
		case 195 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			// Ends red's turn: the arrow is hidden and w0sN hands control straight to yellow's
			// 200.
			arrowR.showit = false ;
			intNext = 200 ;
			w0sN() ;
			break ;
		// ---------------- Yellow ----------------
		case 200 :
			iDice6 = 0 ;
			iStep = 205 ;
			b6Time = 0 ;
			txtChess = 2 ;
			timeDlg = 2.0f ;
			break ;
		case 205 :
			for (i=200 ; i<300 ; i++) bStep[i] = false ;
			bStep[iStep] = true ;
			bDice6 = false ;
			iStep = 210 ;
			intNoStep = 0 ;
			iYlwRun = 99 ;
			bDoubleJump = false ;
			bDoubleJumpEat = false ;
			bJump2 = false ;
			break ;
		case 210 :
			if (z != 0 || !fCheckMoveYA()) break ;
			arrowRYBG.intLoc = 2 ;
			intNoStep = 0 ;
			if (aChessJoin[1] == 2) {
				iStep = 220 ;
				DiceY.intNext = 260 ;
				arrowY.showit = true ;
				timeDlg = 1.0f ;
			} else if (aChessJoin[1] == 0) {
				iStep = 300 ;
			} else {
				iStep = 230 ;
				DiceY.intNext = 240 ;
				arrowY.showit = true ;
			}
			break ;
		case 220 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Auto Dice Y") ;
			DiceY.intNext = 260 ;
			jsDiceY.fClick() ;
			break ;
		case 230 :
			break ;
		case 240 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNextY = 250 ;
			intNextN = 290 ;
			fCheckY_Up() ;
			break ;
		case 250 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 290 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				ChessY1.intNext = 265 ;
				ChessY2.intNext = 265 ;
				ChessY3.intNext = 265 ;
				ChessY4.intNext = 265 ;
			}
			break ;
		case 260 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 290 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				intNext = 265 ;
				intNextY = 265 ;
				intNextN = 290 ;
				fYlwAI() ;
			}
			break ;
		case 265 :
			if (!fCheckMoveYA()) break ;
			cRun = ChessY1.intRun + ChessY2.intRun + ChessY3.intRun + ChessY4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Level01 265") ;
			intNext = 270 ;
			wCheckEatY() ;
			break ;
		case 270 :
			if (!fCheckMoveY()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			bJump2 = true ;
			intNext = 275 ;
			fJumpY() ;
			break ;
		case 275 :
			if (!fCheckMoveYA()) break ;
			cRun = ChessY1.intRun + ChessY2.intRun + ChessY3.intRun + ChessY4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 280 ;
			wCheckEatY() ;
			break ;
		case 280 :
			if (!fCheckMoveY()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (bDoubleJump) {
				bDoubleJumpEat = true ;
				intNext = 285 ;
				// Yellow's double jump runs through the fDJYlw coroutine, given 285 as its next
				// state.
				StartCoroutine( fDJYlw()) ;
			} else {
				iStep = 285 ;
			}
			break ;
		case 285 :
			cRun = ChessY1.intRun + ChessY2.intRun + ChessY3.intRun + ChessY4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 290 ;
			wCheckEatY() ;
			break ;
		case 290 :
			if (!fCheckMoveYA()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (bDice6) iDice6++ ;
			if (iDice6 < 3 && bDice6) {
				intNext = 205 ;
				fPlayH() ;
				b6Time = Time.time + timeDlg ;
				w0sN() ;
			} else if (bDice6 && iDice6 > 2) {
				ChessY1.intStep = 0 ;
				ChessY1.bMove = true ;
				ChessY2.intStep = 0 ;
				ChessY2.bMove = true ;
				ChessY3.intStep = 0 ;
				ChessY3.bMove = true ;
				ChessY4.intStep = 0 ;
				ChessY4.bMove = true ;
				iStep = 295 ;
				fPlay6() ;
			} else if (!bDice6) {
				iStep = 295 ;
			}
			break ;
		case 295 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			arrowY.showit = false ;
			intNext = 300 ;
			w0sN() ;
			break ;
		// ---------------- Blue ----------------
		case 300 :
			iDice6 = 0 ;
			iStep = 305 ;
			b6Time = 0 ;
			txtChess = 3 ;
			timeDlg = 2.0f ;
			break ;
		case 305 :
			for (i=300 ; i<400 ; i++) bStep[i] = false ;
			bStep[iStep] = true ;
			bDice6 = false ;
			iStep = 310 ;
			intNoStep = 0 ;
			iBluRun = 99 ;
			bDoubleJump = false ;
			bDoubleJumpEat = false ;
			bJump2 = false ;
			break ;
		case 310 :
			if (z != 0 || !fCheckMoveBA()) break ;
			arrowRYBG.intLoc = 3 ;
			intNoStep = 0 ;
			if (aChessJoin[2] == 2) {
				iStep = 320 ;
				DiceB.intNext = 360 ;
				arrowB.showit = true ;
				timeDlg = 1.0f ;
			} else if (aChessJoin[2] == 0) {
				iStep = 400 ;
			} else {
				iStep = 330 ;
				DiceB.intNext = 340 ;
				arrowB.showit = true ;
			}
			break ;
		case 320 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Auto Dice B") ;
			DiceB.intNext = 360 ;
			jsDiceB.fClick() ;
			break ;
		case 330 :
			break ;
		case 340 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNextY = 350 ;
			intNextN = 390 ;
			fCheckB_Up() ;
			break ;
		case 350 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 390 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				ChessB1.intNext = 365 ;
				ChessB2.intNext = 365 ;
				ChessB3.intNext = 365 ;
				ChessB4.intNext = 365 ;
			}
			break ;
		case 360 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 390 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				intNext = 365 ;
				intNextY = 365 ;
				intNextN = 390 ;
				fBluAI() ;
			}
			break ;
		case 365 :
			if (!fCheckMoveBA()) break ;
			cRun = ChessB1.intRun + ChessB2.intRun + ChessB3.intRun + ChessB4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Level01 365") ;
			intNext = 370 ;
			wCheckEatB() ;
			break ;
		case 370 :
			if (!fCheckMoveB()) {
				Debug.Log ("Move failure !") ;
				break ;
			}
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			bJump2 = true ;
			intNext = 375 ;
			fJumpB() ;
			break ;
		case 375 :
			if (!fCheckMoveBA()) break ;
			cRun = ChessB1.intRun + ChessB2.intRun + ChessB3.intRun + ChessB4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 380 ;
			wCheckEatB() ;
			break ;
		case 380 :
			if (!fCheckMoveB()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (bDoubleJump) {
				bDoubleJumpEat = true ;
				intNext = 385 ;
				StartCoroutine( fJumpDoubleB()) ;
			} else {
				iStep = 385 ;
			}
			break ;
		case 385 :
			cRun = ChessB1.intRun + ChessB2.intRun + ChessB3.intRun + ChessB4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 390 ;
			wCheckEatB() ;
			break ;
		case 390 :
			if (!fCheckMoveBA()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (bDice6) iDice6++ ;
			if (iDice6 < 3 && bDice6) {
				intNext = 305 ;
				fPlayH() ;
				b6Time = Time.time + timeDlg ;
				w0sN() ;
			} else if (bDice6 && iDice6 > 2) {
				ChessB1.intStep = 0 ;
				ChessB1.bMove = true ;
				ChessB2.intStep = 0 ;
				ChessB2.bMove = true ;
				ChessB3.intStep = 0 ;
				ChessB3.bMove = true ;
				ChessB4.intStep = 0 ;
				ChessB4.bMove = true ;
				iStep = 395 ;
				fPlay6() ;
			} else if (!bDice6) {
				iStep = 395 ;
			}
			break ;
		case 395 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			arrowB.showit = false ;
			intNext = 400 ;
			w0sN() ;
			break ;
		// ---------------- Green ----------------
		case 400 :
			iDice6 = 0 ;
			iStep = 405 ;
			b6Time = 0 ;
			txtChess = 4 ;
			timeDlg = 2.0f ;
			break ;
		case 405 :
			for (i=400 ; i<500 ; i++) bStep[i] = false ;
			bStep[iStep] = true ;
			bDice6 = false ;
			iStep = 410 ;
			intNoStep = 0 ;
			iGrnRun = 99 ;
			bDoubleJump = false ;
			bDoubleJumpEat = false ;
			bJump2 = false ;
			break ;
		case 410 :
			if (z != 0 || !fCheckMoveGA()) break ;
			arrowRYBG.intLoc = 4 ;
			intNoStep = 0 ;
			if (aChessJoin[3] == 2) {
				iStep = 420 ;
				DiceG.intNext = 460 ;
				arrowG.showit = true ;
				timeDlg = 1.0f ;
			} else if (aChessJoin[3] == 0) {
				iStep = 100 ;
			} else {
				iStep = 430 ;
				DiceG.intNext = 440 ;
				arrowG.showit = true ;
			}
			break ;
		case 420 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Auto Dice B") ;
			DiceG.intNext = 460 ;
			jsDiceG.fClick() ;
			break ;
		case 430 :
			break ;
		case 440 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNextY = 450 ;
			intNextN = 490 ;
			fCheckG_Up() ;
			break ;
		case 450 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 490 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				ChessG1.intNext = 465 ;
				ChessG2.intNext = 465 ;
				ChessG3.intNext = 465 ;
				ChessG4.intNext = 465 ;
			}
			break ;
		case 460 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (intNoStep == 6 && iDice6 == 2) {
				bDice6 = true ;
				intNext = 490 ;
				fDice666() ;
			} else {
				if (intNoStep == 6) bDice6 = true ;
				intNext = 465 ;
				intNextY = 465 ;
				intNextN = 490 ;
				fGrnAI() ;
			}
			break ;
		case 465 :
			if (!fCheckMoveGA()) break ;
			cRun = ChessG1.intRun + ChessG2.intRun + ChessG3.intRun + ChessG4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			Debug.Log ("Level01 465") ;
			intNext = 470 ;
			wCheckEatG() ;
			break ;
		case 470 :
			if (!fCheckMoveG()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			bJump2 = true ;
			intNext = 475 ;
			fJumpG() ;
			break ;
		case 475 :
			if (!fCheckMoveGA()) break ;
			cRun = ChessG1.intRun + ChessG2.intRun + ChessG3.intRun + ChessG4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 480 ;
			wCheckEatG() ;
			break ;
		case 480 :
			if (!fCheckMoveG()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (bDoubleJump) {
				bDoubleJumpEat = true ;
				intNext = 485 ;
				StartCoroutine( fJumpDoubleG()) ;
			} else {
				iStep = 485 ;
			}
			break ;
		case 485 :
			cRun = ChessG1.intRun + ChessG2.intRun + ChessG3.intRun + ChessG4.intRun ;
			if (cRun != 0) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			intNext = 490 ;
			wCheckEatG() ;
			break ;
		case 490 :
			if (!fCheckMoveGA()) break ;
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			if (bDice6) iDice6++ ;
			if (iDice6 < 3 && bDice6) {
				intNext = 405 ;
				fPlayH() ;
				b6Time = Time.time + timeDlg ;
				w0sN() ;
			} else if (bDice6 && iDice6 > 2) {
				ChessG1.intStep = 0 ;
				ChessG1.bMove = true ;
				ChessG2.intStep = 0 ;
				ChessG2.bMove = true ;
				ChessG3.intStep = 0 ;
				ChessG3.bMove = true ;
				ChessG4.intStep = 0 ;
				ChessG4.bMove = true ;
				iStep = 495 ;
				fPlay6() ;
			} else if (!bDice6) {
				iStep = 495 ;
			}
			break ;
		case 495 :
			if (Equals(bStep[iStep], true)) break ;
			bStep[iStep] = true ;
			arrowG.showit = false ;
			// Green's last state wraps to 100, so the four colours repeat in a fixed order until
			// one of them wins.
			intNext = 100 ;
			w0sN() ;
			break ;
		}
	}
	/// <summary>
	/// Waits 2 seconds, then raises bWinwin. The win check in Update starts this coroutine.
	/// </summary>
	public IEnumerator w5sq (){
		yield return new WaitForSeconds(2) ;
		bWinwin = true ;
	}
	/// <summary>
	/// Waits 2 seconds without changing any state.
	/// </summary>
	public IEnumerator w2s (){
		yield return new WaitForSeconds(2) ;
	}
	/// <summary>
	/// Waits 1 second without changing any state.
	/// </summary>
	public IEnumerator w1s (){
		yield return new WaitForSeconds(1) ;
	}
	/// <summary>
	/// Despite its name, this waits 3 seconds before copying intNext into iStep.
	/// </summary>
	public IEnumerator w2sN (){
		yield return new WaitForSeconds(3) ;
		iStep = intNext ;
	}
	/// <summary>
	/// Copies intNext into iStep at once. States that use it set intNext just before the call.
	/// </summary>
	public void w0sN () { iStep = intNext ; }
	/// <summary>
	/// Waits 1 second, then copies intNext into iStep.
	/// </summary>
	public IEnumerator w1sN (){
		yield return new WaitForSeconds(1) ;
		iStep = intNext ;
	}
	public IEnumerator fStep40 (){
		yield return StartCoroutine("fCheckR_Up") ;
	}
	/// <summary>
	/// Decides whether red can play the current roll, intNoStep. It searches aChessUp, skipping
	/// zero entries, for a value equal to the roll. The result goes to intNextY unless there is no
	/// match and every red piece still has intStep 0; then it goes to intNextN. For example, a roll
	/// of 3 with all red pieces at 0 and no 3 in aChessUp gives intNextN.
	/// </summary>
	public void fCheckR_Up () {
		bool    bUp = false ;
		int     iTemp;
		for (int i=0 ; i<aChessUp.Length ; i++) {
			iTemp = aChessUp [i];
			if (iTemp == 0) {
				continue;
			}
			if (iTemp == intNoStep) {
				bUp = true;
				break;
			}
		}
		
		// intNextY is the default. It is overwritten only in the no-match, all-at-zero case.
		iStep = intNextY ;
		if (!bUp) {
			if (ChessR1.intStep==0 && ChessR2.intStep==0 && ChessR3.intStep==0 && ChessR4.intStep==0) {
				iStep = intNextN ;
			}
		}
		Debug.Log ("CheckR_UP -> " + iStep) ;
	}
	public IEnumerator fStep120 (){
		yield return StartCoroutine("fCheckY_Up") ;
	}
	/// <summary>
	/// Same rule as fCheckR_Up, applied to the yellow pieces, but without the debug log.
	/// </summary>
	public void fCheckY_Up () {
		bool    bUp = false ;
		int iTemp;
		for (int i=0 ; i<aChessUp.Length ; i++) {
			iTemp = aChessUp [i];
			if (iTemp == 0) {
				continue;
			}
			if (iTemp == intNoStep) {
				bUp = true;
				break;
			}
		}
		
		iStep = intNextY ;
		if (!bUp) {
			if (ChessY1.intStep==0 && ChessY2.intStep==0 && ChessY3.intStep==0 && ChessY4.intStep==0) {
				iStep = intNextN ;
			}
		}
	}
	/// <summary>
	/// Same rule as fCheckR_Up, applied to the blue pieces.
	/// </summary>
	public void fCheckB_Up () {
		bool    bUp = false ;
		int iTemp;
		for (int i=0 ; i<aChessUp.Length ; i++) {
			iTemp = aChessUp [i];
			if (iTemp == 0) {
				continue;
			}
			if (iTemp == intNoStep) {
				bUp = true;
				break;
			}
		}
		
		iStep = intNextY ;
		if (!bUp) {
			if (ChessB1.intStep==0 && ChessB2.intStep==0 && ChessB3.intStep==0 && ChessB4.intStep==0) {
				iStep = intNextN ;
			}
		}
	}
	/// <summary>
	/// When canStack is 1, every red piece except index iRedRun that sits on intStepSave is moved
	/// to intStepJump, with direction 1 and speed 4. For example, iRedRun 2 leaves ChessR3 alone.
	/// The reset value 99 excludes no piece.
	/// </summary>
	public void fJumpOtherR (){
		if (canStack==1){
			// Indices 0–3 map to ChessR1–ChessR4. A piece is moved only if it is not the mover and
			// stands exactly on intStepSave.
			if (iRedRun!=0 && ChessR1.intStep==intStepSave){
				ChessR1.intStep = intStepJump ;
				ChessR1.bMove = true ;
				ChessR1.iDirection = 1 ;
				ChessR1.iSpeed = 4 ;
			}
			if (iRedRun!=1 && ChessR2.intStep==intStepSave){
				ChessR2.intStep = intStepJump ;
				ChessR2.bMove = true ;
				ChessR2.iDirection = 1 ;
				ChessR2.iSpeed = 4 ;
			}
			if (iRedRun!=2 && ChessR3.intStep==intStepSave){
				ChessR3.intStep = intStepJump ;
				ChessR3.bMove = true ;
				ChessR3.iDirection = 1 ;
				ChessR3.iSpeed = 4 ;
			}
			if (iRedRun!=3 && ChessR4.intStep==intStepSave){
				ChessR4.intStep = intStepJump ;
				ChessR4.bMove = true ;
				ChessR4.iDirection = 1 ;
				ChessR4.iSpeed = 4 ;
			}
		}
	}
	/// <summary>
	/// Yellow counterpart of fJumpOtherR, skipping the mover iYlwRun.
	/// </summary>
	public void fJumpOtherY (){
		// Nothing is moved unless canStack is exactly 1.
		if (canStack==1){
			if (iYlwRun!=0 && ChessY1.intStep==intStepSave){
				ChessY1.intStep = intStepJump ;
				ChessY1.bMove = true ;
				ChessY1.iDirection = 1 ;
				ChessY1.iSpeed = 4 ;
			}
			if (iYlwRun!=1 && ChessY2.intStep==intStepSave){
				ChessY2.intStep = intStepJump ;
				ChessY2.bMove = true ;
				ChessY2.iDirection = 1 ;
				ChessY2.iSpeed = 4 ;
			}
			if (iYlwRun!=2 && ChessY3.intStep==intStepSave){
				ChessY3.intStep = intStepJump ;
				ChessY3.bMove = true ;
				ChessY3.iDirection = 1 ;
				ChessY3.iSpeed = 4 ;
			}
			if (iYlwRun!=3 && ChessY4.intStep==intStepSave){
				ChessY4.intStep = intStepJump ;
				ChessY4.bMove = true ;
				ChessY4.iDirection = 1 ;
				ChessY4.iSpeed = 4 ;
			}
		}
	}
}
