/*
 * Runs the green side's turn in a four-colour board game: choosing a green piece to move, applying
 * board jumps, and sending red, blue or yellow pieces back to step 0 when they land on the same
 * cell as a green piece. fGrnAI picks a piece by calling its fClick and then sets iStep, the
 * shared field that selects the next phase. fJumpG sends the running piece (iGrnRun) to one of
 * four jump checks. Those checks and fJumpDoubleG store the jump's start and end in intStepSave
 * and intStepJump, and fJumpOtherG reads them to carry stacked green pieces along. wCheckEatG does
 * the captures, the fPlay methods play sounds when the iSound preference is on, and
 * fCheckMoveR/fCheckMoveY report whether the running red or yellow piece has reached its waypoint.
 */
using UnityEngine;
using System.Collections;

public partial class level01 : MonoBehaviour {

	/// <summary>
	/// Tries a chain of rules in a fixed order, and isUp stops every later rule once one piece is
	/// clicked. The order is: bring out a piece at step 0, land exactly on step 57, land on an
	/// opponent's cell, land on a total that is 3 mod 4, then pick a piece at random. At most one
	/// fClick runs per call.
	/// </summary>
	public virtual void fGrnAI() {
		
		var isUp = false;
		var intTotal = 0;
		var intBefor = 0;
		var intBeforA = 0;
		var intNextC = 0;
		var dwByte = 0;
		var intChess = 0;
		var isMove = false;
		var intSearch = 0;
		
		// isMove becomes true only if intNoStep appears among the non-zero entries of aChessUp.
		// Zero entries are skipped, so an intNoStep of 0 can never match.
		for (var i = 0; i < aChessUp.Length; i++) {
			intSearch = 0+aChessUp[i];
			if (intSearch == 0) {
				continue;
			} //if
			if (intSearch == intNoStep) {
				isMove = true;
				break;
			} //if
		} //for
		
		// When no piece can leave step 0 and all four green pieces are still at step 0 (their
		// steps sum to 0), the turn passes to intNextN and the method returns early, so none of
		// the later rules runs.
		if (!isMove) {
			intTotal = ChessG1.intStep + ChessG2.intStep + ChessG3.intStep + ChessG4.intStep;
			if (intTotal == 0) {
				iStep = intNextN;
				return;
			} //if
		} //if
		
		// Takes the first green piece, in G1..G4 order, that is at step 0 and not marked bFinish.
		if (isMove) {
			Debug.Log ("Dice Up");
			if (ChessG1.intStep == 0 && !ChessG1.bFinish ) {
				isUp = true;
				jsChessG1.fClick();
			} else if (ChessG2.intStep == 0  && !ChessG2.bFinish ) {
				isUp = true;
				jsChessG2.fClick();
			} else if (ChessG3.intStep == 0  && !ChessG3.bFinish ) {
				isUp = true;
				jsChessG3.fClick();
			} else if (ChessG4.intStep == 0  && !ChessG4.bFinish ) {
				isUp = true;
				jsChessG4.fClick();
			} //if
		} //if
		
		// Prefers the first piece that lands exactly on step 57. For example, a piece at step 53
		// with intNoStep 4 gives 53+4 = 57 and is clicked.
		if (!isUp) {
			intBefor = intNoStep;
			intTotal = ChessG1.intStep+intBefor;
			if (intTotal == 57 && !isUp) {
				isUp = true;
				jsChessG1.fClick();
			} //if
			intTotal = ChessG2.intStep+intBefor;
			if (intTotal == 57 && !isUp) {
				isUp = true;
				jsChessG2.fClick();
			} //if
			intTotal = ChessG3.intStep+intBefor;
			if (intTotal == 57 && !isUp) {
				isUp = true;
				jsChessG3.fClick();
			} //if
			intTotal = ChessG4.intStep+intBefor;
			if (intTotal == 57 && !isUp) {
				isUp = true;
				jsChessG4.fClick();
			} //if
		} //if
		
		// Looks for a piece whose landing cell holds a yellow, blue or red piece. Each landing
		// cell is looked up in iGrnLoc at intStep+intNoStep and compared with each opponent's
		// iYlwLoc/iBluLoc/iRedLoc entry at that opponent's step.
		if (!isUp) {
			intBefor = intNoStep;
			
			// 99 means no candidate was found. Otherwise it holds the index 0..3 of the first
			// green piece that matched, because each match breaks out of the loop.
			intBeforA = 99;
			for (var j = 0; j < 4; j++) {
				if (j == 0) 
					intChess = ChessG1.intStep;
				else if (j == 1) 
					intChess = ChessG2.intStep;
				else if (j == 2) 
					intChess = ChessG3.intStep;
				else if (j == 3) 
					intChess = ChessG4.intStep;
				// Pieces at step 0 or past step 50 are left out of this rule, so the index
				// intChess+intBefor stays within the range this rule reads.
				if ((intChess == 0) || (intChess > 50)) {
					continue;
				} //if
				// A table value of 0 means there is no comparable cell, so the piece is skipped
				// rather than matched against opponents whose table entry is also 0.
				intChess = System.Convert.ToInt32(iGrnLoc[intChess+intBefor]);
				if (intChess == 0) {
					continue;
				} //if
				// The checks run yellow 1..4, then blue 1..4, then red 1..4. The first cell that
				// matches ends the search for all green pieces.
				if (System.Convert.ToInt32(iYlwLoc[ChessY1.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iYlwLoc[ChessY2.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iYlwLoc[ChessY3.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iYlwLoc[ChessY4.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iBluLoc[ChessB1.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iBluLoc[ChessB2.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iBluLoc[ChessB3.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iBluLoc[ChessB4.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iRedLoc[ChessR1.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iRedLoc[ChessR2.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iRedLoc[ChessR3.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
				if (System.Convert.ToInt32(iRedLoc[ChessR4.intStep]) == intChess) {
					intBeforA = j;
					break;
				} //if
			} //for
			// The nested else-if chain belongs to the inner if, so with intBeforA at 99 nothing is
			// clicked and isUp stays false.
			if (intBeforA < 99) 
				if (intBeforA == 0) {
				isUp = true;
				jsChessG1.fClick();
			} else if (intBeforA == 1) {
				isUp = true;
				jsChessG2.fClick();
			} else if (intBeforA == 2) {
				isUp = true;
				jsChessG3.fClick();
			} else if (intBeforA == 3) {
				isUp = true;
				jsChessG4.fClick();
			} //if
		} //if
		
		// Picks the first piece that has left step 0 and whose landing total is 3 mod 4, with the
		// total above 1 and below 47.
		if (!isUp) {
			intBefor = intNoStep;
			
			dwByte = ChessG1.intStep;
			intTotal = ChessG1.intStep+intBefor;
			// Example: a piece at step 5 with intNoStep 2 gives a total of 7, and 7 % 4 = 3, so
			// this rule picks it. A total of 8 gives 0 and does not.
			intNextC = intTotal%4;
			if (intNextC == 3 && intTotal > 1  && intTotal < 47 && !isUp && dwByte > 0) {
				isUp = true;
				jsChessG1.fClick();
			} //if
			
			dwByte = ChessG2.intStep;
			intTotal = ChessG2.intStep+intBefor;
			intNextC = intTotal%4;
			if (intNextC == 3 && intTotal > 1  && intTotal < 47 && !isUp && dwByte > 0) {
				isUp = true;
				jsChessG2.fClick();
			} //if
			
			dwByte = ChessG3.intStep;
			intTotal = ChessG3.intStep+intBefor;
			intNextC = intTotal%4;
			if (intNextC == 3 && intTotal > 1  && intTotal < 47 && !isUp && dwByte > 0) {
				isUp = true;
				jsChessG3.fClick();
			} //if
			
			dwByte = ChessG4.intStep;
			intTotal = ChessG4.intStep+intBefor;
			intNextC = intTotal%4;
			if (intNextC == 3 && intTotal > 1  && intTotal < 47 && !isUp && dwByte > 0) {
				isUp = true;
				jsChessG4.fClick();
			} //if
		} //if
		
		// Fallback: keeps drawing a piece number until it draws a piece whose step is between 1
		// and 57.
		if (!isUp) {
			Debug.Log ("fGrnAI_Rand "+intNoStep);
			var intRand = 0;
			var intEat = 0;
			intBefor = intNoStep;
			while (true) {
				// Unity's float Random.Range includes both ends, so the cast gives 1..4, or 5 in
				// the rare case where 5.0 is drawn exactly. A 5 matches no branch, and the loop
				// simply draws again.
				intRand = (int)Random.Range(1.0f,5.0f);
				Debug.Log ("Random "+intRand);
				if (intRand == 1) {
					intTotal = ChessG1.intStep+intBefor;
					intEat = ChessG1.intStep;
					// intEat holds the piece's current step, not the landing total. Pieces still
					// at step 0 are never chosen here.
					if (intEat > 0 && intEat <= 57) {
						isUp = true;
						jsChessG1.fClick();
						break;
					} //if
				} else if (intRand == 2) {
					intTotal = ChessG2.intStep+intBefor;
					intEat = ChessG2.intStep;
					if (intEat > 0 && intEat <= 57) {
						isUp = true;
						jsChessG2.fClick();
						break;
					} //if
				} else if (intRand == 3) {
					intTotal = ChessG3.intStep+intBefor;	
					intEat = ChessG3.intStep;
					if (intEat > 0 && intEat <= 57) {
						isUp = true;
						jsChessG3.fClick();
						break;
					} //if
				} else if (intRand == 4) {
					intTotal = ChessG4.intStep+intBefor;
					intEat = ChessG4.intStep;
					if (intEat > 0 && intEat <= 57) {
						isUp = true;
						jsChessG4.fClick();
						break;
					} //if
				} //if
			} //while
		} //if
		
		// Every path that gets past the early return ends here, handing control to intNextY
		// whether or not a piece was clicked.
		iStep = intNextY;
		
	} //fGrnAI
	
	/// <summary>
	/// iGrnRun selects the piece to check. A value outside 0..3 calls nothing.
	/// </summary>
	public virtual void fJumpG() {
		Debug.Log (" Jump G ="+ iGrnRun);
		if (iGrnRun == 0)
			fCheckG1();
		else if (iGrnRun == 1)
			fCheckG2();
		else if (iGrnRun == 2)
			fCheckG3();
		else if (iGrnRun == 3)
			fCheckG4();
	} //fJumpG
	
	
	/// <summary>
	/// Same guard as the other three fCheckG methods: a piece that still has steps left in intRun
	/// is not checked for a jump.
	/// </summary>
	public virtual void fCheckG1() {
		if (ChessG1.intRun != 0)
			return ;	//ไม่ให้เดินซ้ำ
		wCheckJumpG1();
	} //fCheckG1
	
	/// <summary>
	/// Looks up the piece's current step in aRedJump. A positive value is the step to jump to, and
	/// 0 means no jump from here. iStep is set to intNext either way.
	/// </summary>
	public virtual void wCheckJumpG1() {
		var isA = true;
		var intChei = 0;
		var intTo = 0;
		
		intChei = ChessG1.intStep;
		// intChei is used as the destination step from here on.
		intChei = System.Convert.ToInt32(aRedJump[intChei]);
		
		if (intChei > 0) {
			ChessG1.bMove = true;
			ChessG1.iSpeed = 4;
			ChessG1.iDirection = 1;
			// intStep + (intChei - intStep) always equals intChei, so intTo is simply the
			// destination.
			intTo = ChessG1.intStep+(intChei-ChessG1.intStep);
			// A jump from iRedJumpDouble or iRedJumpDouble2 that lands on iRedJumpFm or
			// iRedJumpFm2 sets the shared bDoubleJump flag. In this file, only fJumpDoubleG clears
			// that flag again.
			if ((ChessG1.intStep == iRedJumpDouble) || (ChessG1.intStep == iRedJumpDouble2)) {
				if (intTo == iRedJumpFm) 
					bDoubleJump = true;
				if (intTo == iRedJumpFm2) 
					bDoubleJump = true;
			} //if
			Debug.Log ("Jump B1 ccc="+intChei+" qqq="+intTo);
			// These two shared fields let fJumpOtherG find green pieces stacked on the starting
			// step and move them to the same destination.
			intStepSave = ChessG1.intStep;
			intStepJump = intChei;
			// When the flag is set, the piece is placed straight on the destination step.
			// Otherwise intRun gets the step difference so the piece walks there. For example,
			// step 10 with aRedJump[10] = 14 gives intRun = 4.
			if (bDoubleJump == isA)
				ChessG1.intStep = intChei;
			else
				ChessG1.intRun = intChei - ChessG1.intStep;
			fPlayJ();
			fJumpOtherG();
		} //if
		
		iStep = intNext;
	} //wCheckJumpG1
	
	public virtual void fCheckG2() {
		if (ChessG2.intRun != 0)
			return ;
		wCheckJumpG2();
	} //fCheckG2
	
	public virtual void wCheckJumpG2() {
		var isA = true;
		var intChei = 0;
		var intTo = 0;
		
		intChei = ChessG2.intStep;
		intChei = System.Convert.ToInt32(aRedJump[intChei]);
		
		if (intChei > 0) {
			ChessG2.bMove = true;
			ChessG2.iSpeed = 4;
			ChessG2.iDirection = 1;
			intTo = ChessG2.intStep+(intChei-ChessG2.intStep);
			if ((ChessG2.intStep == iRedJumpDouble) || (ChessG2.intStep == iRedJumpDouble2)) {
				if (intTo == iRedJumpFm) 
					bDoubleJump = true;
				if (intTo == iRedJumpFm2) 
					bDoubleJump = true;
			} //if
			Debug.Log ("Jump B2 ccc="+intChei+" qqq="+intTo);
			intStepSave = ChessG2.intStep;
			intStepJump = intChei;
			if (bDoubleJump == isA)
				ChessG2.intStep = intChei;
			else
				ChessG2.intRun = intChei - ChessG2.intStep;
			fPlayJ();
			fJumpOtherG();
		} //if
		
		iStep = intNext;
	} //wCheckJumpG2
	
	public virtual void fCheckG3() {
		if (ChessG3.intRun != 0)
			return ;
		wCheckJumpG3();
	} //fCheckG3
	
	public virtual void wCheckJumpG3() {
		var isA = true;
		var intChei = 0;
		var intTo = 0;
		
		intChei = ChessG3.intStep;
		intChei = System.Convert.ToInt32(aRedJump[intChei]);
		
		if (intChei > 0) {
			ChessG3.bMove = true;
			ChessG3.iSpeed = 4;
			ChessG3.iDirection = 1;
			intTo = ChessG3.intStep+(intChei-ChessG3.intStep);
			if ((ChessG3.intStep == iRedJumpDouble) || (ChessG3.intStep == iRedJumpDouble2)) {
				if (intTo == iRedJumpFm) 
					bDoubleJump = true;
				if (intTo == iRedJumpFm2) 
					bDoubleJump = true;
			} //if
			Debug.Log ("Jump B3 ccc="+intChei+" qqq="+intTo);
			intStepSave = ChessG3.intStep;
			intStepJump = intChei;
			if (bDoubleJump == isA)
				ChessG3.intStep = intChei;
			else
				ChessG3.intRun = intChei - ChessG3.intStep;
			fPlayJ();
			fJumpOtherG();
		} //if
		
		iStep = intNext;
	} //wCheckJumpG3
	
	public virtual void fCheckG4() {
		if (ChessG4.intRun != 0)
			return ;
		wCheckJumpG4();
	} //fCheckG4
	
	public virtual void wCheckJumpG4() {
		var isA = true;
		var intChei = 0;
		var intTo = 0;
		
		intChei = ChessG4.intStep;
		intChei = System.Convert.ToInt32(aRedJump[intChei]);
		
		if (intChei > 0) {
			ChessG4.bMove = true;
			ChessG4.iSpeed = 4;
			ChessG4.iDirection = 1;
			intTo = ChessG4.intStep+(intChei-ChessG4.intStep);
			if ((ChessG4.intStep == iRedJumpDouble) || (ChessG4.intStep == iRedJumpDouble2)) {
				if (intTo == iRedJumpFm) 
					bDoubleJump = true;
				if (intTo == iRedJumpFm2) 
					bDoubleJump = true;
			} //if
			Debug.Log ("Jump B4 ccc="+intChei+" qqq="+intTo);
			intStepSave = ChessG4.intStep;
			intStepJump = intChei;
			if (bDoubleJump == isA)
				ChessG4.intStep = intChei;
			else
				ChessG4.intRun = intChei - ChessG4.intStep;
			fPlayJ();
			fJumpOtherG();
		} //if
		
		iStep = intNext;
	} //wCheckJumpG4
	
	
	/// <summary>
	/// Runs only when canStack is 1. Every green piece other than the running one (iGrnRun) that
	/// sits on intStepSave is moved to intStepJump, so a stack travels together.
	/// </summary>
	public virtual void fJumpOtherG() {
		if (canStack == 1) {
			if (iGrnRun != 0) {
				// fJumpDoubleG sets intStepSave to 99 before it looks for a jump. When no jump
				// applies, no piece moves unless its step equals 99.
				if ((ChessG1.intStep == intStepSave)) {
					ChessG1.intStep = intStepJump;
					ChessG1.bMove = true;
					ChessG1.iDirection = 1;
					ChessG1.iSpeed = 4;
				} //if
			} //if
			if (iGrnRun != 1) {
				if ((ChessG2.intStep == intStepSave)) {
					ChessG2.intStep = intStepJump;
					ChessG2.bMove = true;
					ChessG2.iDirection = 1;
					ChessG2.iSpeed = 4;
				} //if
			} //if
			if (iGrnRun != 2) {
				if ((ChessG3.intStep == intStepSave)) {
					ChessG3.intStep = intStepJump;
					ChessG3.bMove = true;
					ChessG3.iDirection = 1;
					ChessG3.iSpeed = 4;
				} //if
			} //if
			if (iGrnRun != 3) {
				if ((ChessG4.intStep == intStepSave)) {
					ChessG4.intStep = intStepJump;
					ChessG4.bMove = true;
					ChessG4.iDirection = 1;
					ChessG4.iSpeed = 4;
				} //if
			} //if
		} //if
	} //fJumpOtherG
	
	/// <summary>
	/// Coroutine for the second leg of a double jump. It moves the running piece from iRedJumpFm to
	/// iRedJumpTo, or from iRedJumpFm2 to iRedJumpTo2, carries stacked pieces along, waits one
	/// frame, and then starts w2sN.
	/// </summary>
	public virtual IEnumerator fJumpDoubleG() {
		
		// The flag is cleared first, so the next wCheckJumpG call makes a walking jump unless its
		// own double-jump test sets the flag again.
		bDoubleJump = false;
		intStepSave = 99;
		intStepJump = 99;
		Debug.Log ("DOUBLEJUMP "+iGrnRun);
		if (iGrnRun == 0) {
			// The first pair is tested before the second, so a piece on iRedJumpFm never takes the
			// iRedJumpFm2 branch.
			if ((ChessG1.intStep == iRedJumpFm)) {
				intStepSave = ChessG1.intStep;
				ChessG1.intStep = iRedJumpTo;
				ChessG1.bMove = true;
				ChessG1.iDirection = 1;
				ChessG1.iSpeed = 4;
				intStepJump = iRedJumpTo;
				fPlayJ();
				
			} else if ((ChessG1.intStep == iRedJumpFm2)) {
				intStepSave = ChessG1.intStep;
				ChessG1.intStep = iRedJumpTo2;
				ChessG1.bMove = true;
				ChessG1.iDirection = 1;
				ChessG1.iSpeed = 4;
				intStepJump = iRedJumpTo2;
				fPlayJ();
				
			} //if
		} else if (iGrnRun == 1) {
			if ((ChessG2.intStep == iRedJumpFm)) {
				intStepSave = ChessG2.intStep;
				ChessG2.intStep = iRedJumpTo;
				ChessG2.bMove = true;
				ChessG2.iDirection = 1;
				ChessG2.iSpeed = 4;
				intStepJump = iRedJumpTo;
				fPlayJ();
				
			} else if ((ChessG2.intStep == iRedJumpFm2)) {
				intStepSave = ChessG2.intStep;
				ChessG2.intStep = iRedJumpTo2;
				ChessG2.bMove = true;
				ChessG2.iDirection = 1;
				ChessG2.iSpeed = 4;
				intStepJump = iRedJumpTo2;
				fPlayJ();
				
			} //if
		} else if (iGrnRun == 2) {
			if ((ChessG3.intStep == iRedJumpFm)) {
				intStepSave = ChessG3.intStep;
				ChessG3.intStep = iRedJumpTo;
				ChessG3.bMove = true;
				ChessG3.iDirection = 1;
				ChessG3.iSpeed = 4;
				intStepJump = iRedJumpTo;	
				fPlayJ();
				
			} else if ((ChessG3.intStep == iRedJumpFm2)) {
				intStepSave = ChessG3.intStep;
				ChessG3.intStep = iRedJumpTo2;
				ChessG3.bMove = true;
				ChessG3.iDirection = 1;
				ChessG3.iSpeed = 4;
				intStepJump = iRedJumpTo2;
				fPlayJ();
				
			} //if
		} else if (iGrnRun == 3) {
			if ((ChessG4.intStep == iRedJumpFm)) {
				intStepSave = ChessG4.intStep;
				ChessG4.intStep = iRedJumpTo;
				ChessG4.bMove = true;
				ChessG4.iDirection = 1;
				ChessG4.iSpeed = 4;
				intStepJump = iRedJumpTo;
				fPlayJ();
				
			} else if ((ChessG4.intStep == iRedJumpFm2)) {
				intStepSave = ChessG4.intStep;
				ChessG4.intStep = iRedJumpTo2;
				ChessG4.bMove = true;
				ChessG4.iDirection = 1;
				ChessG4.iSpeed = 4;
				intStepJump = iRedJumpTo2;
				fPlayJ();
				
			} //if
		} //if
		// Called even when no branch matched. In that case the 99 sentinels keep it from moving
		// anything.
		fJumpOtherG();
		yield return null;
		// For wait fJumpOtherG
		StartCoroutine(w2sN());
	} //fJumpDoubleG
	
	
	/// <summary>
	/// For each green piece that is on steps 2..51 and not walking (intRun 0), every red, blue or
	/// yellow piece on the same board cell goes back to step 0 at speed 10 with its rotation reset.
	/// Every matching piece is sent back, not just the first one.
	/// </summary>
	public virtual void wCheckEatG() {
		Debug.Log ("wCheckEatG");
		
		// Steps and intRun values are copied before any reset, so resets made in one loop do not
		// change the comparisons made in the later loops.
		var aChessR = new int[4];
		var aChessRJump = new int[4];
		var aChessY = new int[4];
		var aChessYJump = new int[4];
		var aChessB = new int[4];
		var aChessBJump = new int[4];
		var aChessG = new int[4];
		var aChessGJump = new int[4];
		
		aChessR[0] = ChessR1.intStep;
		aChessR[1] = ChessR2.intStep;
		aChessR[2] = ChessR3.intStep;
		aChessR[3] = ChessR4.intStep;
		
		aChessRJump[0] = ChessR1.intRun;
		aChessRJump[1] = ChessR2.intRun;
		aChessRJump[2] = ChessR3.intRun;
		aChessRJump[3] = ChessR4.intRun;
		
		aChessY[0] = ChessY1.intStep;
		aChessY[1] = ChessY2.intStep;
		aChessY[2] = ChessY3.intStep;
		aChessY[3] = ChessY4.intStep;
		
		aChessYJump[0] = ChessY1.intRun;
		aChessYJump[1] = ChessY2.intRun;
		aChessYJump[2] = ChessY3.intRun;
		aChessYJump[3] = ChessY4.intRun;
		
		aChessB[0] = ChessB1.intStep;
		aChessB[1] = ChessB2.intStep;
		aChessB[2] = ChessB3.intStep;
		aChessB[3] = ChessB4.intStep;
		
		aChessBJump[0] = ChessB1.intRun;
		aChessBJump[1] = ChessB2.intRun;
		aChessBJump[2] = ChessB3.intRun;
		aChessBJump[3] = ChessB4.intRun;
		
		aChessG[0] = ChessG1.intStep;
		aChessG[1] = ChessG2.intStep;
		aChessG[2] = ChessG3.intStep;
		aChessG[3] = ChessG4.intStep;
		
		aChessGJump[0] = ChessG1.intRun;
		aChessGJump[1] = ChessG2.intRun;
		aChessGJump[2] = ChessG3.intRun;
		aChessGJump[3] = ChessG4.intRun;
		
		var intChessO = 0;
		var intChess = 0;
		var intLocation = 0;
		var intLocationJ = 0;
		var isOk = false;
		
		var isChangeRY = !(ChessR1.myTF.hasChanged || ChessR2.myTF.hasChanged || ChessR3.myTF.hasChanged || ChessR4.myTF.hasChanged || ChessY1.myTF.hasChanged || ChessY2.myTF.hasChanged || ChessY3.myTF.hasChanged || ChessY4.myTF.hasChanged);
		
		Debug.Log ("Check Position ");
		//s==========ดักทุ่น==========
		for (var i = 0; i < aChessG.Length; i++) {
			intChess = aChessG[i];
			intLocationJ = aChessGJump[i];
			for (var j = 0; j < aChessR.Length; j++) {
				intChessO = aChessR[j];
				isOk = false;
				// Cells are compared through each colour's own table, because the same step number
				// can mean a different cell for each colour.
				if (System.Convert.ToInt32(iRedLoc[intChessO]) == System.Convert.ToInt32(iGrnLoc[intChess])) isOk = true;
				// Steps 0..1 and above 51 are excluded, and so is a green piece that is still
				// walking, since intLocationJ is its intRun.
				if (isOk && intChess > 1 && intChess <= 51 && intLocationJ == 0) {
					Debug.Log ("Red "+intChess+" = Green "+intChessO+", "+j);
					intLocation = j;
					if (intLocation == 0) {
						ChessR1.myTF.rotation = Quaternion.identity;
						ChessR1.intStep = 0;
						ChessR1.bMove = true;
						ChessR1.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 1) {
						ChessR2.myTF.rotation = Quaternion.identity;
						ChessR2.intStep = 0;
						ChessR2.bMove = true;
						ChessR2.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 2) {
						ChessR3.myTF.rotation = Quaternion.identity;
						ChessR3.intStep = 0;
						ChessR3.bMove = true;
						ChessR3.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 3) {
						ChessR4.myTF.rotation = Quaternion.identity;
						ChessR4.intStep = 0;
						ChessR4.bMove = true;
						ChessR4.iSpeed = 10;
						fPlayE();
					} //if
				} //if
			} //for
		} //3s
		
		// Same capture test against the blue pieces.
		for (var i = 0; i < aChessG.Length; i++) {
			intChess = aChessG[i];
			intLocationJ = aChessGJump[i];
			for (var j = 0; j < aChessB.Length; j++) {
				intChessO = aChessB[j];
				isOk = false;
				if (System.Convert.ToInt32(iBluLoc[intChessO]) == System.Convert.ToInt32(iGrnLoc[intChess])) isOk = true;
				if (isOk && intChess > 1 && intChess <= 51 && intLocationJ == 0) {
					Debug.Log ("Y "+intChess+" = B "+intChessO+", "+j);
					intLocation = j;
					if (intLocation == 0) {
						ChessB1.myTF.rotation = Quaternion.identity;
						ChessB1.intStep = 0;
						ChessB1.bMove = true;
						ChessB1.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 1) {
						ChessB2.myTF.rotation = Quaternion.identity;
						ChessB2.intStep = 0;
						ChessB2.bMove = true;
						ChessB2.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 2) {
						ChessB3.myTF.rotation = Quaternion.identity;
						ChessB3.intStep = 0;
						ChessB3.bMove = true;
						ChessB3.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 3) {
						ChessB4.myTF.rotation = Quaternion.identity;
						ChessB4.intStep = 0;
						ChessB4.bMove = true;
						ChessB4.iSpeed = 10;
						fPlayE();
					} //if
				} //if
			} //for
		} //3s
		
		// Same capture test against the yellow pieces.
		for (var i = 0; i < aChessG.Length; i++) {
			intChess = aChessG[i];
			intLocationJ = aChessGJump[i];
			for (var j = 0; j < aChessY.Length; j++) {
				intChessO = aChessY[j];
				isOk = false;
				if (System.Convert.ToInt32(iYlwLoc[intChessO]) == System.Convert.ToInt32(iGrnLoc[intChess])) isOk = true;
				if (isOk && intChess > 1 && intChess <= 51 && intLocationJ == 0) {
					Debug.Log ("Y "+intChess+" = G "+intChessO+", "+j);
					intLocation = j;
					if (intLocation == 0) {
						ChessY1.myTF.rotation = Quaternion.identity;
						ChessY1.intStep = 0;
						ChessY1.bMove = true;
						ChessY1.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 1) {
						ChessY2.myTF.rotation = Quaternion.identity;
						ChessY2.intStep = 0;
						ChessY2.bMove = true;
						ChessY2.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 2) {
						ChessY3.myTF.rotation = Quaternion.identity;
						ChessY3.intStep = 0;
						ChessY3.bMove = true;
						ChessY3.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 3) {
						ChessY4.myTF.rotation = Quaternion.identity;
						ChessY4.intStep = 0;
						ChessY4.bMove = true;
						ChessY4.iSpeed = 10;
						fPlayE();
					} //if
				} //if
			} //for
		} //3s
		
		// When bDoubleJumpEat is set, every yellow piece at step 54 is also sent home, without the
		// cell comparison.
		if (bDoubleJumpEat) {
			for (var j = 0; j < aChessY.Length; j++) {
				intChessO = aChessY[j];
				isOk = false;
				if (intChessO == 54) isOk = true;
				if (isOk) {
					Debug.Log ("Y "+intChess+" = G "+intChessO+", "+j);
					intLocation = j;
					if (intLocation == 0) {
						ChessY1.myTF.rotation = Quaternion.identity;
						ChessY1.intStep = 0;
						ChessY1.bMove = true;
						ChessY1.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 1) {
						ChessY2.myTF.rotation = Quaternion.identity;
						ChessY2.intStep = 0;
						ChessY2.bMove = true;
						ChessY2.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 2) {
						ChessY3.myTF.rotation = Quaternion.identity;
						ChessY3.intStep = 0;
						ChessY3.bMove = true;
						ChessY3.iSpeed = 10;
						fPlayE();
					} else if (intLocation == 3) {
						ChessY4.myTF.rotation = Quaternion.identity;
						ChessY4.intStep = 0;
						ChessY4.bMove = true;
						ChessY4.iSpeed = 10;
						fPlayE();
					} //if
				} //if
			} //for
		} //if
		
		//e==========ดักทุ่น==========
		
		intAttack = 99;
		// Clears intAttack to 99 and then moves the shared state to intNext, the same next phase
		// the jump checks set.
		iStep = intNext;
		return ;
	} //wCheckEatG
	
	/// <summary>
	/// Each of these sound methods plays its clip only when the saved iSound preference is 1.
	/// PlayerPrefs.GetInt returns 0 for a key that is not there, so those methods stay silent until
	/// the preference is saved as 1.
	/// </summary>
	public virtual void fPlayJ() {
		if (PlayerPrefs.GetInt("iSound") == 1) GetComponent<AudioSource>().PlayOneShot(audio4Jump, 10.0f);
	} //fPlayJ
	
	public virtual void fPlayE() {
		if (PlayerPrefs.GetInt("iSound") == 1) GetComponent<AudioSource>().PlayOneShot(audio4Eat, 10.0f);
	} //fPlayE
	
	public virtual void fPlay6() {
		if (PlayerPrefs.GetInt("iSound") == 1) GetComponent<AudioSource>().PlayOneShot(audio4Six);
	} //fPlay6
	
	public virtual void fPlayH() {
		if (PlayerPrefs.GetInt("iSound") == 1) GetComponent<AudioSource>().PlayOneShot(audio4Hoo, 3.0f);
	} //fPlayH
	
	public virtual void fPlayYes() {
		if (PlayerPrefs.GetInt("iSound") == 1) GetComponent<AudioSource>().PlayOneShot(audio4Yes, 5.0f);
	} //fPlayYes
	
	/// <summary>
	/// Returns true once the running red piece (iRedRun) stands on the waypoint for its current
	/// step in aRed1..aRed4. It also returns true when iRedRun is not 0..3, so a caller waiting on
	/// it does not wait on a missing piece.
	/// </summary>
	public virtual bool fCheckMoveR() {
		var isReach = false;
		var aPosition = new Vector3();
		
		if (iRedRun == 0) {
			// The waypoint lists hold boxed values, so each one is cast to Vector3 before the
			// compare. Unity's Vector3 == treats vectors within a very small distance as equal.
			aPosition = (Vector3)aRed1[ChessR1.intStep];
			if (aPosition == ChessR1.myTF.position) isReach = true;
		} else if (iRedRun == 1) {
			aPosition = (Vector3)aRed2[ChessR2.intStep];
			if (aPosition == ChessR2.myTF.position) isReach = true;
		} else if (iRedRun == 2) {
			aPosition = (Vector3)aRed3[ChessR3.intStep];
			if (aPosition == ChessR3.myTF.position) isReach = true;
		} else if (iRedRun == 3) {
			aPosition = (Vector3)aRed4[ChessR4.intStep];
			if (aPosition == ChessR4.myTF.position) isReach = true;
		} else 
			isReach = true;
		// fCheckMoveY below follows the same rule for the yellow pieces, using iYlwRun and
		// aYlw1..aYlw4.
		return isReach;
	} //fCheckMoveR
	
	public virtual bool fCheckMoveY() {
		var isReach = false;
		var aPosition = new Vector3();
		
		if (iYlwRun == 0) {
			aPosition = (Vector3)aYlw1[ChessY1.intStep];
			if (aPosition == ChessY1.myTF.position) isReach = true;
		} else if (iYlwRun == 1) {
			aPosition = (Vector3)aYlw2[ChessY2.intStep];
			if (aPosition == ChessY2.myTF.position) isReach = true;
		} else if (iYlwRun == 2) {
			aPosition = (Vector3)aYlw3[ChessY3.intStep];
			if (aPosition == ChessY3.myTF.position) isReach = true;
		} else if (iYlwRun == 3) {
			aPosition = (Vector3)aYlw4[ChessY4.intStep];
			if (aPosition == ChessY4.myTF.position) isReach = true;
		} else 
			isReach = true;
		return isReach;
	} //fCheckMoveY
	
}
