/*
 * Sets up the level when Unity starts it: it keeps the screen awake, clears the quit, win and
 * bonus flags, then lays out every board cell as a chain of offset positions in flPos. It then
 * builds four per-piece position paths for each colour, each piece's path 58 entries long, and
 * hands each path to its piece object with the step reset to zero. The yellow, blue and green
 * loops also fill the tables that map each step back to its flPos index. flPos must be complete
 * before any path is built, because each path reads cells from it by index.
 */
using UnityScript.Lang;
using UnityEngine;

public partial class level01 : MonoBehaviour
{
    public virtual void Start()
    {
        // Unity treats a sleep timeout of -1 as never sleep, so the device screen stays on while
        // the level runs.
        Screen.sleepTimeout = -1;
        bQuit = false;
        bWinwin = false;
        b6Bonus = false;
        // Gives every run of the level the same starting flags and dialog time, whatever a
        // previous run left behind.
        timeDlg = 2.0f;
        int i;
        Debug.Log("level01 Create Array");
        // flMoveX and flMoveY are one full cell step of -0.582, and flMoveX2 and flMoveY2 are a
        // shorter 0.35 step. Adding a step moves toward negative x or z, and subtracting one moves
        // toward positive. Every cell uses height flY.
        var flMoveX = -0.582f;
        var flMoveY = -0.582f;
        float flMoveX2 = -0.35f;
        float flMoveY2 = -0.35f;
        var flY = 0.5f;
        Vector3 vec;
        // Each cell is built from the previous vec, so changing one offset shifts every later
        // cell. The indices used further down assume flPos is empty here: this push is index 0,
        // the next is 1, and the pushes up to the first branch fill indices 2 to 53.
        vec = new Vector3(3.27f, flY, 4.45f);
        flPos.push(vec);
        vec = new Vector3(2.35f, flY, 4.65f);
        flPos.push(vec);
        // Worked example: flPos[2] = (2.35 - 0.582, 4.65 - 0.582) = (1.768, 4.068). The next cell
        // then has x = 1.768 + 0.35 = 2.118 and z = 4.068 - 0.582 = 3.486.
        vec = new Vector3(vec.x + flMoveX, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX2, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX2, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z + flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX2, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX2, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z + flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX2, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX2, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z + flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX2, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX2, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z + flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX2, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX2, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z + flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX2, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX2, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        // Starts a six-cell branch from flPos[51], filling indices 54 to 59. The first offset is
        // flMoveY + flMoveY2 = -0.932 in z. These six cells are the last six steps of the red
        // path.
        vec = ((Vector3) flPos[51]);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY + flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z + flMoveY);
        flPos.push(vec);
        // Starts a branch from flPos[12], offset in x, filling indices 60 to 65. These cells are
        // the last six steps of the yellow path.
        vec = ((Vector3) flPos[12]);
        vec = new Vector3(vec.x + flMoveX + flMoveX2, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x + flMoveX, flY, vec.z);
        flPos.push(vec);
        // Starts a branch from flPos[25], filling indices 66 to 71. These cells end the blue path.
        vec = ((Vector3) flPos[25]);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY - flMoveY2);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        vec = new Vector3(vec.x, flY, vec.z - flMoveY);
        flPos.push(vec);
        // Starts a branch from flPos[38], filling indices 72 to 77. These cells end the green
        // path, and after them flPos holds 78 cells.
        vec = ((Vector3) flPos[38]);
        vec = new Vector3(vec.x - flMoveX - flMoveX2, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        vec = new Vector3(vec.x - flMoveX, flY, vec.z);
        flPos.push(vec);
        // The 58 entries match the 58 steps of each colour path. A zero means there is no jump
        // from that step. Wrapping the table in an Array lets single entries be overwritten below.
        int[] jumpTable = new int[58];
        for (i = 0; i < jumpTable.Length - 1; i++)
        {
            jumpTable[i] = 0;
        }
        aRedJump = new Array(jumpTable);
        // Each listed step maps to the step four further on, except 19, which maps to 31. On red's
        // ring, steps 2 to 51 use the same numbers as their flPos indices, so these values are the
        // same in either numbering.
        aRedJump[3] = 7;
        aRedJump[7] = 11;
        aRedJump[11] = 15;
        aRedJump[15] = 19;
        aRedJump[19] = 31;
        aRedJump[23] = 27;
        aRedJump[27] = 31;
        aRedJump[31] = 35;
        aRedJump[35] = 39;
        aRedJump[39] = 43;
        aRedJump[43] = 47;
        aRedJump[47] = 51;
        // These values repeat pairs from the table: 15→19 then 19→31, and 19→31 then 31→35. Each
        // triple therefore names two jumps taken one after the other.
        iRedJumpDouble = 15;
        iRedJumpFm = 19;
        iRedJumpTo = 31;
        iRedJumpDouble2 = 19;
        iRedJumpFm2 = 31;
        iRedJumpTo2 = 35;
        int j;
        j = 0;
        // aRed1 holds flPos 0 to 51 and then 54 to 59, skipping 52 and 53, for 58 steps. Steps 0
        // and 1 are the two fixed cells pushed first.
        while (j <= 51)
        {
            aRed1.push(flPos[j]);
            j += 1;
        }
        aRed1.push(flPos[54]);
        aRed1.push(flPos[55]);
        aRed1.push(flPos[56]);
        aRed1.push(flPos[57]);
        aRed1.push(flPos[58]);
        aRed1.push(flPos[59]);
        // The piece gets its path and goes back to step 0, its first cell.
        ChessR1.aPosV = aRed1;
        ChessR1.intStep = 0;
        int k;
        // Each colour's location table starts with two zeros, one for each of the two fixed cells
        // at the start of its path. After those, entry k is the flPos index of step k. Red's table
        // gets 2 to 51 and 54 to 59, so it has 58 entries just like aRed1.
        iYlwLoc.push(0);
        iYlwLoc.push(0);
        iBluLoc.push(0);
        iBluLoc.push(0);
        iGrnLoc.push(0);
        iGrnLoc.push(0);
        iRedLoc.push(0);
        iRedLoc.push(0);
        k = 2;
        while (k <= 51)
        {
            iRedLoc.push(k);
            k += 1;
        }
        k = 54;
        while (k <= 59)
        {
            iRedLoc.push(k);
            k += 1;
        }

        // The second red piece has its own first cell and copies the rest of aRed1 from step 1,
        // shifted 0.08 in x. This keeps pieces on the same cell from overlapping exactly. Unboxing
        // gives a copy of the Vector3 struct, so changing vec.x leaves aRed1 untouched.
        vec = new Vector3(4.4f, flY, 4.45f);
        aRed2.push(vec);
        k = 1;
        while (k < aRed1.length)
        {
            vec = ((Vector3) aRed1[k]);
            vec.x = vec.x + 0.08f;
            aRed2.push(vec);
            k += 1;
        }
        ChessR2.aPosV = aRed2;
        ChessR2.intStep = 0;
        // The third red piece is shifted -0.08 in x and starts from its own first cell. Its path
        // has 58 entries, like aRed1.
        vec = new Vector3(3.27f, flY, 3.19f);
        aRed3.push(vec);
        k = 1;
        while (k < aRed1.length)
        {
            vec = ((Vector3) aRed1[k]);
            vec.x = vec.x - 0.08f;
            aRed3.push(vec);
            k += 1;
        }
        ChessR3.aPosV = aRed3;
        ChessR3.intStep = 0;
        // The fourth red piece is shifted +0.08 in z, using the same copy-from-step-1 pattern.
        vec = new Vector3(4.4f, flY, 3.19f);
        aRed4.push(vec);
        k = 1;
        while (k < aRed1.length)
        {
            vec = ((Vector3) aRed1[k]);
            vec.z = vec.z + 0.08f;
            aRed4.push(vec);
            k += 1;
        }
        ChessR4.aPosV = aRed4;
        ChessR4.intStep = 0;

        // Yellow has two fixed cells, then the ring from 15 to 53, wrapping to 2 to 12, then its
        // branch 60 to 65. That is 2 + 39 + 11 + 6 = 58 steps. iYlwLoc is filled in the same
        // loops, so its entries stay in step with aYlw1.
        vec = new Vector3(4.4f, flY, -3.19f);
        aYlw1.push(vec);
        vec = new Vector3(4.673f, flY, -2.24f);
        aYlw1.push(vec);
        k = 15;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            aYlw1.push(vec);
            iYlwLoc.push(k);
            k += 1;
        }
        k = 2;
        while (k <= 12)
        {
            vec = ((Vector3) flPos[k]);
            aYlw1.push(vec);
            iYlwLoc.push(k);
            k += 1;
        }
        k = 60;
        while (k <= 65)
        {
            vec = ((Vector3) flPos[k]);
            aYlw1.push(vec);
            iYlwLoc.push(k);
            k += 1;
        }
        ChessY1.aPosV = aYlw1;
        ChessY1.intStep = 0;

        // The other yellow pieces copy aYlw1 from step 1. Their second fixed cell is therefore the
        // first piece's second cell, shifted the same way as the rest.
        vec = new Vector3(4.4f, flY, -4.45f);
        aYlw2.push(vec);
        k = 1;
        while (k < aYlw1.length)
        {
            vec = ((Vector3) aYlw1[k]);
            vec.x = vec.x + 0.08f;
            aYlw2.push(vec);
            k += 1;
        }
        ChessY2.aPosV = aYlw2;
        ChessY2.intStep = 0;

        vec = new Vector3(3.24f, flY, -3.19f);
        aYlw3.push(vec);
        k = 1;
        while (k < aYlw1.length)
        {
            vec = ((Vector3) aYlw1[k]);
            vec.x = vec.x - 0.08f;
            aYlw3.push(vec);
            k += 1;
        }
        ChessY3.aPosV = aYlw3;
        ChessY3.intStep = 0;

        vec = new Vector3(3.24f, flY, -4.45f);
        aYlw4.push(vec);
        k = 1;
        while (k < aYlw1.length)
        {
            vec = ((Vector3) aYlw1[k]);
            vec.z = vec.z + 0.08f;
            aYlw4.push(vec);
            k += 1;
        }
        ChessY4.aPosV = aYlw4;
        ChessY4.intStep = 0;

        // Blue's ring runs from 28 to 53, then 2 to 25, then its branch 66 to 71: 2 + 26 + 24 + 6
        // = 58 steps. Unlike red and yellow, the other blue pieces rebuild their paths from flPos,
        // so each one states its own second cell.
        vec = new Vector3(-3.26f, flY, -3.19f);
        aBlu1.push(vec);
        vec = new Vector3(-2.38f, flY, -4.63f);
        aBlu1.push(vec);
        k = 28;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            aBlu1.push(vec);
            iBluLoc.push(k);
            k += 1;
        }
        k = 2;
        while (k <= 25)
        {
            vec = ((Vector3) flPos[k]);
            aBlu1.push(vec);
            iBluLoc.push(k);
            k += 1;
        }
        k = 66;
        while (k <= 71)
        {
            vec = ((Vector3) flPos[k]);
            aBlu1.push(vec);
            iBluLoc.push(k);
            k += 1;
        }
        ChessB1.aPosV = aBlu1;
        ChessB1.intStep = 0;

        // The second cell here is the first blue piece's second cell plus 0.08 in x, matching the
        // shift applied to every ring cell below. Keep the two in line if either one changes.
        vec = new Vector3(-4.39f, flY, -3.19f);
        aBlu2.push(vec);
        vec = new Vector3(-2.3f, flY, -4.63f);
        aBlu2.push(vec);
        k = 28;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x + 0.08f;
            aBlu2.push(vec);
            k += 1;
        }
        k = 2;
        while (k <= 25)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x + 0.08f;
            aBlu2.push(vec);
            k += 1;
        }
        k = 66;
        while (k <= 71)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x + 0.08f;
            aBlu2.push(vec);
            k += 1;
        }
        ChessB2.aPosV = aBlu2;
        ChessB2.intStep = 0;

        // The third blue piece's second cell is the first piece's second cell minus 0.08 in x,
        // matching its loops.
        vec = new Vector3(-3.26f, flY, -4.41f);
        aBlu3.push(vec);
        vec = new Vector3(-2.46f, flY, -4.63f);
        aBlu3.push(vec);
        k = 28;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x - 0.08f;
            aBlu3.push(vec);
            k += 1;
        }
        k = 2;
        while (k <= 25)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x - 0.08f;
            aBlu3.push(vec);
            k += 1;
        }
        k = 66;
        while (k <= 71)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x - 0.08f;
            aBlu3.push(vec);
            k += 1;
        }
        ChessB3.aPosV = aBlu3;
        ChessB3.intStep = 0;

        // The fourth blue piece shifts z by +0.08, both in its second cell and in every copied
        // cell.
        vec = new Vector3(-4.39f, flY, -4.41f);
        aBlu4.push(vec);
        vec = new Vector3(-2.38f, flY, -4.55f);
        aBlu4.push(vec);
        k = 28;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            vec.z = vec.z + 0.08f;
            aBlu4.push(vec);
            k += 1;
        }
        k = 2;
        while (k <= 25)
        {
            vec = ((Vector3) flPos[k]);
            vec.z = vec.z + 0.08f;
            aBlu4.push(vec);
            k += 1;
        }
        k = 66;
        while (k <= 71)
        {
            vec = ((Vector3) flPos[k]);
            vec.z = vec.z + 0.08f;
            aBlu4.push(vec);
            k += 1;
        }
        ChessB4.aPosV = aBlu4;
        ChessB4.intStep = 0;

        // Green's ring runs from 41 to 53, then 2 to 38, then its branch 72 to 77: 2 + 13 + 37 + 6
        // = 58 steps. On each colour's ring, its cells cover 50 of the 52 ring cells, 2 to 53.
        vec = new Vector3(-4.4f, flY, 4.4f);
        aGrn1.push(vec);
        vec = new Vector3(-4.68f, flY, 2.26f);
        aGrn1.push(vec);
        k = 41;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            aGrn1.push(vec);
            iGrnLoc.push(k);
            k += 1;
        }
        k = 2;
        while (k <= 38)
        {
            vec = ((Vector3) flPos[k]);
            aGrn1.push(vec);
            iGrnLoc.push(k);
            k += 1;
        }
        k = 72;
        while (k <= 77)
        {
            vec = ((Vector3) flPos[k]);
            aGrn1.push(vec);
            iGrnLoc.push(k);
            k += 1;
        }
        ChessG1.aPosV = aGrn1;
        ChessG1.intStep = 0;

        // The other green pieces follow the blue pattern. Each gets its own two fixed cells and a
        // copy of the same flPos ranges, shifted 0.08 in x or z.
        vec = new Vector3(-3.26f, flY, 4.4f);
        aGrn2.push(vec);
        vec = new Vector3(-4.6f, flY, 2.26f);
        aGrn2.push(vec);
        k = 41;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x + 0.08f;
            aGrn2.push(vec);
            k += 1;
        }
        k = 2;
        while (k <= 38)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x + 0.08f;
            aGrn2.push(vec);
            k += 1;
        }
        k = 72;
        while (k <= 77)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x + 0.08f;
            aGrn2.push(vec);
            k += 1;
        }
        ChessG2.aPosV = aGrn2;
        ChessG2.intStep = 0;

        vec = new Vector3(-4.4f, flY, 3.22f);
        aGrn3.push(vec);
        vec = new Vector3(-4.76f, flY, 2.26f);
        aGrn3.push(vec);
        k = 41;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x - 0.08f;
            aGrn3.push(vec);
            k += 1;
        }
        k = 2;
        while (k <= 38)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x - 0.08f;
            aGrn3.push(vec);
            k += 1;
        }
        k = 72;
        while (k <= 77)
        {
            vec = ((Vector3) flPos[k]);
            vec.x = vec.x - 0.08f;
            aGrn3.push(vec);
            k += 1;
        }
        ChessG3.aPosV = aGrn3;
        ChessG3.intStep = 0;

        vec = new Vector3(-3.26f, flY, 3.22f);
        aGrn4.push(vec);
        vec = new Vector3(-4.68f, flY, 2.34f);
        aGrn4.push(vec);
        k = 41;
        while (k <= 53)
        {
            vec = ((Vector3) flPos[k]);
            vec.z = vec.z + 0.08f;
            aGrn4.push(vec);
            k += 1;
        }
        k = 2;
        while (k <= 38)
        {
            vec = ((Vector3) flPos[k]);
            vec.z = vec.z + 0.08f;
            aGrn4.push(vec);
            k += 1;
        }
        k = 72;
        while (k <= 77)
        {
            vec = ((Vector3) flPos[k]);
            vec.z = vec.z + 0.08f;
            aGrn4.push(vec);
            k += 1;
        }
        ChessG4.aPosV = aGrn4;
        ChessG4.intStep = 0;

        // Clears every bStep entry over the array's current length, then sets iStep to 100.
        k = 0;
        while (k < bStep.length)
        {
            bStep[k] = false;
            k += 1;
        }
        iStep = 100;
    }
}
