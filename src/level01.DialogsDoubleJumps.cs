/*
 * Compares each colour's tokens with the positions stored for their current steps, draws the
 * scaled win, quit and bonus windows, and runs a double-jump coroutine for each colour. The check
 * methods use a token's intStep to index its path list and compare that entry with the token's
 * transform, so they report true only once the token stands on that point. The jump coroutines
 * rewrite the running token's intStep and set it moving, call the colour's fJumpOther method, then
 * poll that colour's iChess flags before starting w2sN. The dialogs share intTSE, which picks one
 * of three label sets, and leave the scene according to PlayerPrefs "iPly".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class level01 : MonoBehaviour
{
    /// <summary>
    /// Reports whether the blue token picked by iBluRun (0 to 3) stands on the point its path list
    /// holds for its current intStep; any other iBluRun value counts as arrived. Unity's Vector3 ==
    /// compares approximately, so tiny float drift still matches.
    /// </summary>
    public virtual bool fCheckMoveB() {
        var isB = false;
        var tmpPos = new Vector3 (0, 0, 0);
        // Only the token indexed by iBluRun is checked; e.g. iBluRun 1 with ChessB2.intStep 5
        // compares aBlu2[5] with ChessB2's position.
        if( iBluRun == 0) {
            tmpPos = (Vector3)aBlu1[ChessB1.intStep];
            if( tmpPos == ChessB1.myTF.position) {
                isB = true;
            };
        } else if( iBluRun == 1) {
            tmpPos = (Vector3)aBlu2[ChessB2.intStep];
            if( tmpPos == ChessB2.myTF.position) {
                isB = true;
            };
        } else if( iBluRun == 2) {
            tmpPos = (Vector3)aBlu3[ChessB3.intStep];
            if( tmpPos == ChessB3.myTF.position) {
                isB = true;
            };
        } else if( iBluRun == 3) {
            tmpPos = (Vector3)aBlu4[ChessB4.intStep];
            if( tmpPos == ChessB4.myTF.position) {
                isB = true;
            };
        } else {
            isB = true;
        };
        return isB;
    }

    /// <summary>
    /// Same test as fCheckMoveB for the green token chosen by iGrnRun, also returning true for an
    /// index outside 0 to 3.
    /// </summary>
    public virtual bool fCheckMoveG() {
        var isG = false;
        var tmpPos = new Vector3 (0, 0, 0);
        if( iGrnRun == 0) {
            // A step outside the range of the path list throws instead of returning false.
            tmpPos = (Vector3)aGrn1[ChessG1.intStep];
            if( tmpPos == ChessG1.myTF.position) {
                isG = true;
            };
        } else if( iGrnRun == 1) {
            tmpPos = (Vector3)aGrn2[ChessG2.intStep];
            if( tmpPos == ChessG2.myTF.position) {
                isG = true;
            };
        } else if( iGrnRun == 2) {
            tmpPos = (Vector3)aGrn3[ChessG3.intStep];
            if( tmpPos == ChessG3.myTF.position) {
                isG = true;
            };
        } else if( iGrnRun == 3) {
            tmpPos = (Vector3)aGrn4[ChessG4.intStep];
            if( tmpPos == ChessG4.myTF.position) {
                isG = true;
            };
        } else {
            isG = true;
        };
        return isG;
    }

    /// <summary>
    /// Returns true only when all four red tokens stand on the points their path lists hold for
    /// their own intStep, counting matches in tmpR; e.g. three tokens in place and one still moving
    /// gives tmpR 3 and false. Unlike fCheckMoveB, it ignores which token is running.
    /// </summary>
    public virtual bool fCheckMoveRA() {
        var isR = false;
        var tmpPos = new Vector3 (0, 0, 0);
        var tmpR = 0;

        tmpPos = (Vector3)aRed1[ChessR1.intStep];
        if( tmpPos == ChessR1.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aRed2[ChessR2.intStep];
        if( tmpPos == ChessR2.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aRed3[ChessR3.intStep];
        if( tmpPos == ChessR3.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aRed4[ChessR4.intStep];
        if( tmpPos == ChessR4.myTF.position) {
            tmpR += 1;
        };
        if( tmpR == 4) {
            isR = true;
        };

        return isR;
    }

    /// <summary>
    /// Same four-token count as fCheckMoveRA for the yellow tokens and their aYlw path lists.
    /// </summary>
    public virtual bool fCheckMoveYA() {
        var isY = false;
        var tmpPos = new Vector3 (0, 0, 0);
        var tmpR = 0;

        tmpPos = (Vector3)aYlw1[ChessY1.intStep];
        if( tmpPos == ChessY1.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aYlw2[ChessY2.intStep];
        if( tmpPos == ChessY2.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aYlw3[ChessY3.intStep];
        if( tmpPos == ChessY3.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aYlw4[ChessY4.intStep];
        if( tmpPos == ChessY4.myTF.position) {
            tmpR += 1;
        };
        if( tmpR == 4) {
            isY = true;
        };

        return isY;
    }

    /// <summary>
    /// Four-token check for blue, whereas fCheckMoveB tests only the running blue token.
    /// </summary>
    public virtual bool fCheckMoveBA() {
        var isB = false;
        var tmpPos = new Vector3 (0, 0, 0);
        var tmpR = 0;

        tmpPos = (Vector3)aBlu1[ChessB1.intStep];
        if( tmpPos == ChessB1.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aBlu2[ChessB2.intStep];
        if( tmpPos == ChessB2.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aBlu3[ChessB3.intStep];
        if( tmpPos == ChessB3.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aBlu4[ChessB4.intStep];
        if( tmpPos == ChessB4.myTF.position) {
            tmpR += 1;
        };
        if( tmpR == 4) {
            isB = true;
        };

        return isB;
    }

    /// <summary>
    /// Four-token check for green over the aGrn path lists.
    /// </summary>
    public virtual bool fCheckMoveGA() {
        var isG = false;
        var tmpPos = new Vector3 (0, 0, 0);
        var tmpR = 0;

        tmpPos = (Vector3)aGrn1[ChessG1.intStep];
        if( tmpPos == ChessG1.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aGrn2[ChessG2.intStep];
        if( tmpPos == ChessG2.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aGrn3[ChessG3.intStep];
        if( tmpPos == ChessG3.myTF.position) {
            tmpR += 1;
        };
        tmpPos = (Vector3)aGrn4[ChessG4.intStep];
        if( tmpPos == ChessG4.myTF.position) {
            tmpR += 1;
        };
        if( tmpR == 4) {
            isG = true;
        };

        return isG;
    }

    /// <summary>
    /// Draws only the dialogs enabled by bWinwin, bQuit and the bonus timer, after scaling all GUI
    /// coordinates from the reference size originalWidth by originalHeight.
    /// </summary>
    public virtual void OnGUI() {
        var ratio = Screen.width / originalWidth;
        var ratioY = Screen.height / originalHeight;
        // The smaller factor is used for both axes so the layout keeps its shape and fits on
        // screen; e.g. a 480×800 reference on a 960×2400 screen gives ratio 2 and ratioY 3, so
        // everything is scaled by 2.
        float minRatio = ratioY;
        if( ratio < ratioY) {
            minRatio = ratio;    
        }
        scale.x = minRatio;
        scale.y = minRatio;
        // z stays 1 because GUI drawing is flat.
        scale.z = 1;
        // The previous matrix is restored at the end, so GUI code that runs after this is not
        // affected by the scale.
        var svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        if( PlayerPrefs.GetInt("iPly") != 99) {
        }
        var wName = "";
        var r = new Rect(55, 300, 400, 200);
        // The win window is drawn whenever bWinwin is set; the quit and bonus windows below are
        // suppressed while it shows.
        if( bWinwin) {
            r = new Rect(55, 300, 400, 200);
            // Rectangles are in reference coordinates, not screen pixels, because of the matrix
            // set above; all three windows use ID 0 and write winRect.
            winRect = GUI.Window(0, r, DoWin1, wName); 
        }
        if( bQuit && !bWinwin) {
            r = new Rect(95, 300, 300, 200);
            winRect = GUI.Window(0, r, DoWin2, wName); 
        }
        // The bonus is visible only while Time.time is before b6Time, and a b6Time of 0 or less
        // turns it off at once. b6Bonus is recomputed on every OnGUI call, so setting b6Time is
        // enough to show it.
        if( (b6Time <= 0)||(b6Time <= Time.time)) {
            b6Bonus = false;
        } else {
            b6Bonus = true;
        }
        if( b6Bonus && !bWinwin) {
            r = new Rect(155, 370, 200, 90);
            winRect = GUI.Window(0, r, DoWin3, wName); 
        }

        GUI.matrix = svMat;
    }

    /// <summary>
    /// Win dialog: shows an emblem chosen by winChess, the win text from the set chosen by intTSE,
    /// and a confirm button.
    /// </summary>
    public virtual void DoWin1(int winID) {
        string strRed="", strYlw="";
        // intTSE values 0, 1 and 2 choose among three label sets; any other value leaves strRed
        // empty and txtWin at its last value.
        if( intTSE == 0) {
            strRed = "確  認";
            strYlw = "";
            txtWin = winwin;
        } else if( intTSE == 1) {
            strRed = "确  定";
            strYlw = "";
            txtWin = winwinC;
        } else if( intTSE == 2) {
            strRed = "OK";
            strYlw = "";
            txtWin = winwinE;
        }
        // GUI.Button is used here only to draw images; its result is ignored, so pressing these
        // does nothing.
        if( winChess == 0){
            GUI.Button(new Rect(0,10, 144, 144),  winRed, winSty1);
        } else if( winChess == 1){
            GUI.Button(new Rect(0,10, 144, 144),  winYlw, winSty1);
        } else if( winChess == 2){
            GUI.Button(new Rect(0,10, 144, 144),  winBlu, winSty1);
        } else if( winChess == 3){
            GUI.Button(new Rect(0,10, 144, 144),  winGrn, winSty1);
        }
        GUI.Button(new Rect(140,16, 360, 128),  txtWin, winSty1);
        // Confirm leaves the board: a value above 3 in PlayerPrefs "iPly" loads level07, otherwise
        // level06; e.g. iPly 4 goes to level07.
        if( GUI.Button(new Rect(100,150, 200, 40),  strRed, winSty2)) {
            if( PlayerPrefs.GetInt("iPly") > 3) {
                Application.LoadLevel("level07");
            } else {
                Application.LoadLevel("level06");
            }
        }
    }

    /// <summary>
    /// Quit dialog with Cancel on the left and confirm on the right, labelled by intTSE as in
    /// DoWin1.
    /// </summary>
    public virtual void DoWin2(int winID) {
        string strRed="", strYlw="";
        if( intTSE == 0) {
            strRed = "確  認";
            strYlw = "取  消";
            txtQuit = winQuit;
        } else if( intTSE == 1) {
            strRed = "确  定";
            strYlw = "取  消";
            txtQuit = winQuitC;
        } else if( intTSE == 2) {
            strRed = "OK";
            strYlw = "Cancel";
            txtQuit = winQuitE;
        }
        GUI.Button(new Rect(30,16, 360, 128),  txtQuit, winSty1);
        if( GUI.Button(new Rect(30,150, 100, 40), strYlw, winSty2)) {
            // Clearing bQuit is enough to close the dialog, because OnGUI opens it only while
            // bQuit is set.
            bQuit = false;
        }
        // Confirm loads the same scene as the win dialog's button, chosen by "iPly".
        if( GUI.Button(new Rect(170,150, 100, 40), strRed, winSty2)) {
            if( PlayerPrefs.GetInt("iPly") > 3) {
                Application.LoadLevel("level07");
            } else {
                Application.LoadLevel("level06");
            }
        }
    }
    /// <summary>
    /// Bonus notice shown by OnGUI while the b6Time window lasts; draws an emblem and the bonus
    /// text at half the size used in the win dialog.
    /// </summary>
    public virtual void DoWin3(int winID) {
        Texture txtX = null;
        if( intTSE == 0) {
            txtX = winBonus;
        } else if( intTSE == 1) {
            txtX = winBonusC;
        } else if( intTSE == 2) {
            // txtX stays null for any intTSE value other than 0 to 2.
            txtX = winBonusE;
        }
        // txtChess counts from 1 (winRed) to 4 (winGrn), unlike winChess in DoWin1, which counts
        // from 0; 0 or any other value draws no emblem.
        if( txtChess == 1){
            GUI.Button(new Rect(0,10, 72, 72),  winRed, winSty1);
        } else if( txtChess == 2){
            GUI.Button(new Rect(0,10, 72, 72),  winYlw, winSty1);
        } else if( txtChess == 3){
            GUI.Button(new Rect(0,10, 72, 72),  winBlu, winSty1);
        } else if( txtChess == 4){
            GUI.Button(new Rect(0,10, 72, 72),  winGrn, winSty1);
        }
        GUI.Button(new Rect(70,16, 180, 64),  txtX, winSty1);
    }

    /// <summary>
    /// Copies intNext into iStep and logs the value; nothing else changes.
    /// </summary>
    public virtual void fDice666() {
        print("fDice666 " + intNext);
        iStep = intNext;
    }

    /// <summary>
    /// Rect is a struct, so the caller's rectangle is untouched and a centred copy is returned;
    /// e.g. a 200-wide rect on an 800-pixel-wide screen gets x 300. It uses raw screen size, not
    /// OnGUI's scaled coordinates.
    /// </summary>
    public virtual Rect centerRectangle(Rect someRect) {
        someRect.x = (Screen.width - someRect.width)/2;
        someRect.y = (Screen.height - someRect.height)/2;
        return someRect;

    }

    /// <summary>
    /// Double jump for red: moves the running red token from iRedJumpFm to iRedJumpTo, or from
    /// iRedJumpFm2 to iRedJumpTo2, then waits for red flags 12 to 24 in iChessR to clear before
    /// starting w2sN.
    /// </summary>
    public virtual IEnumerator fDJRed() {
        // bDoubleJump is cleared at once, not when the wait below ends.
        bDoubleJump = false;
        // 99 marks no jump in both fields; they keep it when neither step pair matches the running
        // token.
        intStepSave = 99;
        intStepJump = 99;
        print("DOUBLEJUMP " + iRedRun);
        // Only the token selected by iRedRun can jump, and the first matching branch wins; e.g.
        // iRedRun 2 with ChessR3.intStep equal to iRedJumpFm sets ChessR3.intStep to iRedJumpTo
        // and keeps the old step in intStepSave.
        if((ChessR1.intStep == iRedJumpFm)&&(iRedRun == 0)) {
            intStepSave = ChessR1.intStep;
            // intStep already holds the destination when bMove is raised along with iDirection 1
            // and iSpeed 4.
            ChessR1.intStep = iRedJumpTo;
            ChessR1.bMove = true;
            ChessR1.iDirection = 1;
            ChessR1.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessR2.intStep == iRedJumpFm)&&(iRedRun == 1)) {
            intStepSave = ChessR2.intStep;
            ChessR2.intStep = iRedJumpTo;
            ChessR2.bMove = true;
            ChessR2.iDirection = 1;
            ChessR2.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessR3.intStep == iRedJumpFm)&&(iRedRun == 2)) {
            intStepSave = ChessR3.intStep;
            ChessR3.intStep = iRedJumpTo;
            ChessR3.bMove = true;
            ChessR3.iDirection = 1;
            ChessR3.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessR4.intStep == iRedJumpFm)&&(iRedRun == 3)) {
            intStepSave = ChessR4.intStep;
            ChessR4.intStep = iRedJumpTo;
            ChessR4.bMove = true;
            ChessR4.iDirection = 1;
            ChessR4.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessR1.intStep == iRedJumpFm2)&&(iRedRun == 0)) {
            intStepSave = ChessR1.intStep;
            ChessR1.intStep = iRedJumpTo2;
            ChessR1.bMove = true;
            ChessR1.iDirection = 1;
            ChessR1.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessR2.intStep == iRedJumpFm2)&&(iRedRun == 1)) {
            intStepSave = ChessR2.intStep;
            ChessR2.intStep = iRedJumpTo2;
            ChessR2.bMove = true;
            ChessR2.iDirection = 1;
            ChessR2.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessR3.intStep == iRedJumpFm2)&&(iRedRun == 2)) {
            intStepSave = ChessR3.intStep;
            ChessR3.intStep = iRedJumpTo2;
            ChessR3.bMove = true;
            ChessR3.iDirection = 1;
            ChessR3.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessR4.intStep == iRedJumpFm2)&&(iRedRun == 3)) {
            intStepSave = ChessR4.intStep;
            ChessR4.intStep = iRedJumpTo2;
            ChessR4.bMove = true;
            ChessR4.iDirection = 1;
            ChessR4.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }

        // fJumpOtherR runs whether or not a jump happened, and one frame passes before the flags
        // are polled.
        fJumpOtherR();
        yield return null;

        // Polls once per frame until none of iChessR 12 through 24 equals 1; if one never clears,
        // w2sN is never started.
        while((iChessR[12] == 1)||(iChessR[13] == 1)||(iChessR[14] == 1)||(iChessR[15] == 1)||
            (iChessR[16] == 1)||(iChessR[17] == 1)||(iChessR[18] == 1)||(iChessR[19] == 1)||
            (iChessR[20] == 1)||(iChessR[21] == 1)||(iChessR[22] == 1)||(iChessR[23] == 1)||
            (iChessR[24] == 1)) {
            yield return null;
        }
        // w2sN runs as its own coroutine, so this one ends right after starting it.
        StartCoroutine(w2sN());
    }
    /// <summary>
    /// Yellow version of fDJRed. It reads the same iRedJumpFm and iRedJumpTo fields, so every
    /// colour uses one shared set of jump steps.
    /// </summary>
    public virtual IEnumerator fDJYlw() {
        bDoubleJump = false;
        intStepSave = 99;
        intStepJump = 99;
        print("DOUBLEJUMP " + iYlwRun);
        // iYlwRun picks the token; e.g. iYlwRun 0 lets only ChessY1 jump.
        if((ChessY1.intStep == iRedJumpFm)&&(iYlwRun == 0)) {
            intStepSave = ChessY1.intStep;
            ChessY1.intStep = iRedJumpTo;
            ChessY1.bMove = true;
            ChessY1.iDirection = 1;
            ChessY1.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessY2.intStep == iRedJumpFm)&&(iYlwRun == 1)) {
            intStepSave = ChessY2.intStep;
            ChessY2.intStep = iRedJumpTo;
            ChessY2.bMove = true;
            ChessY2.iDirection = 1;
            ChessY2.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessY3.intStep == iRedJumpFm)&&(iYlwRun == 2)) {
            intStepSave = ChessY3.intStep;
            ChessY3.intStep = iRedJumpTo;
            ChessY3.bMove = true;
            ChessY3.iDirection = 1;
            ChessY3.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessY4.intStep == iRedJumpFm)&&(iYlwRun == 3)) {
            intStepSave = ChessY4.intStep;
            ChessY4.intStep = iRedJumpTo;
            ChessY4.bMove = true;
            ChessY4.iDirection = 1;
            ChessY4.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessY1.intStep == iRedJumpFm2)&&(iYlwRun == 0)) {
            intStepSave = ChessY1.intStep;
            ChessY1.intStep = iRedJumpTo2;
            ChessY1.bMove = true;
            ChessY1.iDirection = 1;
            ChessY1.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessY2.intStep == iRedJumpFm2)&&(iYlwRun == 1)) {
            intStepSave = ChessY2.intStep;
            ChessY2.intStep = iRedJumpTo2;
            ChessY2.bMove = true;
            ChessY2.iDirection = 1;
            ChessY2.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessY3.intStep == iRedJumpFm2)&&(iYlwRun == 2)) {
            intStepSave = ChessY3.intStep;
            ChessY3.intStep = iRedJumpTo2;
            ChessY3.bMove = true;
            ChessY3.iDirection = 1;
            ChessY3.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessY4.intStep == iRedJumpFm2)&&(iYlwRun == 3)) {
            intStepSave = ChessY4.intStep;
            ChessY4.intStep = iRedJumpTo2;
            ChessY4.bMove = true;
            ChessY4.iDirection = 1;
            ChessY4.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }

        // fJumpOtherY runs even without a jump, and the loop below then waits on iChessY 12 to 24.
        fJumpOtherY();
        yield return null;

        while((iChessY[12] == 1)||(iChessY[13] == 1)||(iChessY[14] == 1)||(iChessY[15] == 1)||
            (iChessY[16] == 1)||(iChessY[17] == 1)||(iChessY[18] == 1)||(iChessY[19] == 1)||
            (iChessY[20] == 1)||(iChessY[21] == 1)||(iChessY[22] == 1)||(iChessY[23] == 1)||
            (iChessY[24] == 1)) {
            yield return null;
        }
        StartCoroutine(w2sN());
    }
    /// <summary>
    /// Blue version of fDJRed, keyed by iBluRun and using the same iRedJump step fields.
    /// </summary>
    public virtual IEnumerator fDJBlu() {
        bDoubleJump = false;
        intStepSave = 99;
        intStepJump = 99;
        print("DOUBLEJUMP " + iBluRun);
        if((ChessB1.intStep == iRedJumpFm)&&(iBluRun == 0)) {
            intStepSave = ChessB1.intStep;
            ChessB1.intStep = iRedJumpTo;
            ChessB1.bMove = true;
            ChessB1.iDirection = 1;
            ChessB1.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessB2.intStep == iRedJumpFm)&&(iBluRun == 1)) {
            intStepSave = ChessB2.intStep;
            ChessB2.intStep = iRedJumpTo;
            ChessB2.bMove = true;
            ChessB2.iDirection = 1;
            ChessB2.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessB3.intStep == iRedJumpFm)&&(iBluRun == 2)) {
            intStepSave = ChessB3.intStep;
            ChessB3.intStep = iRedJumpTo;
            ChessB3.bMove = true;
            ChessB3.iDirection = 1;
            ChessB3.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessB4.intStep == iRedJumpFm)&&(iBluRun == 3)) {
            intStepSave = ChessB4.intStep;
            ChessB4.intStep = iRedJumpTo;
            ChessB4.bMove = true;
            ChessB4.iDirection = 1;
            ChessB4.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessB1.intStep == iRedJumpFm2)&&(iBluRun == 0)) {
            intStepSave = ChessB1.intStep;
            ChessB1.intStep = iRedJumpTo2;
            ChessB1.bMove = true;
            ChessB1.iDirection = 1;
            ChessB1.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessB2.intStep == iRedJumpFm2)&&(iBluRun == 1)) {
            intStepSave = ChessB2.intStep;
            ChessB2.intStep = iRedJumpTo2;
            ChessB2.bMove = true;
            ChessB2.iDirection = 1;
            ChessB2.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessB3.intStep == iRedJumpFm2)&&(iBluRun == 2)) {
            intStepSave = ChessB3.intStep;
            ChessB3.intStep = iRedJumpTo2;
            ChessB3.bMove = true;
            ChessB3.iDirection = 1;
            ChessB3.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessB4.intStep == iRedJumpFm2)&&(iBluRun == 3)) {
            intStepSave = ChessB4.intStep;
            ChessB4.intStep = iRedJumpTo2;
            ChessB4.bMove = true;
            ChessB4.iDirection = 1;
            ChessB4.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }

        // Followed by a one-frame yield and a wait on iChessB 12 to 24 before w2sN.
        fJumpOtherB();
        yield return null;

        while((iChessB[12] == 1)||(iChessB[13] == 1)||(iChessB[14] == 1)||(iChessB[15] == 1)||
            (iChessB[16] == 1)||(iChessB[17] == 1)||(iChessB[18] == 1)||(iChessB[19] == 1)||
            (iChessB[20] == 1)||(iChessB[21] == 1)||(iChessB[22] == 1)||(iChessB[23] == 1)||
            (iChessB[24] == 1)) {
            yield return null;
        }
        StartCoroutine(w2sN());
    }
    /// <summary>
    /// Green version of fDJRed, keyed by iGrnRun and using the same iRedJump step fields.
    /// </summary>
    public virtual IEnumerator fDJGrn() {
        bDoubleJump = false;
        intStepSave = 99;
        intStepJump = 99;
        print("DOUBLEJUMP " + iGrnRun);
        if((ChessG1.intStep == iRedJumpFm)&&(iGrnRun == 0)) {
            intStepSave = ChessG1.intStep;
            ChessG1.intStep = iRedJumpTo;
            ChessG1.bMove = true;
            ChessG1.iDirection = 1;
            ChessG1.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessG2.intStep == iRedJumpFm)&&(iGrnRun == 1)) {
            intStepSave = ChessG2.intStep;
            ChessG2.intStep = iRedJumpTo;
            ChessG2.bMove = true;
            ChessG2.iDirection = 1;
            ChessG2.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessG3.intStep == iRedJumpFm)&&(iGrnRun == 2)) {
            intStepSave = ChessG3.intStep;
            ChessG3.intStep = iRedJumpTo;
            ChessG3.bMove = true;
            ChessG3.iDirection = 1;
            ChessG3.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessG4.intStep == iRedJumpFm)&&(iGrnRun == 3)) {
            intStepSave = ChessG4.intStep;
            ChessG4.intStep = iRedJumpTo;
            ChessG4.bMove = true;
            ChessG4.iDirection = 1;
            ChessG4.iSpeed = 4;
            intStepJump = iRedJumpTo;
            fPlayJ();
        } else if((ChessG1.intStep == iRedJumpFm2)&&(iGrnRun == 0)) {
            intStepSave = ChessG1.intStep;
            ChessG1.intStep = iRedJumpTo2;
            ChessG1.bMove = true;
            ChessG1.iDirection = 1;
            ChessG1.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessG2.intStep == iRedJumpFm2)&&(iGrnRun == 1)) {
            intStepSave = ChessG2.intStep;
            ChessG2.intStep = iRedJumpTo2;
            ChessG2.bMove = true;
            ChessG2.iDirection = 1;
            ChessG2.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessG3.intStep == iRedJumpFm2)&&(iGrnRun == 2)) {
            intStepSave = ChessG3.intStep;
            ChessG3.intStep = iRedJumpTo2;
            ChessG3.bMove = true;
            ChessG3.iDirection = 1;
            ChessG3.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        } else if((ChessG4.intStep == iRedJumpFm2)&&(iGrnRun == 3)) {
            intStepSave = ChessG4.intStep;
            ChessG4.intStep = iRedJumpTo2;
            ChessG4.bMove = true;
            ChessG4.iDirection = 1;
            ChessG4.iSpeed = 4;
            intStepJump = iRedJumpTo2;
            fPlayJ();
        }

        // After fJumpOtherG, the coroutine waits for iChessG 12 to 24 to clear and then starts
        // w2sN.
        fJumpOtherG();
        yield return null;

        while((iChessG[12] == 1)||(iChessG[13] == 1)||(iChessG[14] == 1)||(iChessG[15] == 1)||
            (iChessG[16] == 1)||(iChessG[17] == 1)||(iChessG[18] == 1)||(iChessG[19] == 1)||
            (iChessG[20] == 1)||(iChessG[21] == 1)||(iChessG[22] == 1)||(iChessG[23] == 1)||
            (iChessG[24] == 1)) {
            yield return null;
        }
        StartCoroutine(w2sN());
    }
}
