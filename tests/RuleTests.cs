/*
 * Tests each colour's rule methods on level01 one at a time, by reflection. Each theory runs once
 * per colour. It loads the board with every colour at mode 0, sets piece statics and level01
 * fields directly, calls one method, then reads iStep and the pieces. The next-step fields are set
 * to marker values such as 71, 72 and 77, so iStep shows which branch the method took.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules the board's turns rest on, for each colour's own twin of them.</summary>
public class RuleTests
{
    /// <summary>
    /// Same order as "RYBG" in Index, so Name('B') gives "Blu".
    /// </summary>
    static readonly string[] Names = { "Red", "Ylw", "Blu", "Grn" };

    static string Name(char colour) => Names[Index(colour)];

    static void Call(string method) => typeof(level01).GetMethod(method).Invoke(Board, null);

    /// <summary>
    /// Reads level01's array field named "i" + name + "Loc", such as iBluLoc, and returns the board
    /// square stored for that path step.
    /// </summary>
    static int Loc(char colour, int step) => (int)((UnityScript.Lang.Array)typeof(level01).GetField("i" + Name(colour) + "Loc").GetValue(Board))[step];

    /// <summary>The step of the other colour's path that stands on the same board square.</summary>
    static int SameSquare(char colour, int step, char other)
    {
        // Scans steps 2 to 51 of the other colour's path and returns the first step on the same
        // square, or -1 when none matches.
        for (int s = 2; s <= 51; s++)
            if (Loc(other, s) == Loc(colour, step)) return s;
        return -1;
    }

    /// <summary>
    /// P('G', 3) wraps the statics of type ChessG3.
    /// </summary>
    static Piece P(char colour, int n) => new Piece($"Chess{colour}{n}");

    [Theory]
    [InlineData('R')]
    [InlineData('Y')]
    [InlineData('B')]
    [InlineData('G')]
    public void APieceLeavesHomeOnlyOnATakeOffNumber(char colour)
    {
        // takeOff: 1 stores i246 = 1. With every piece at home, a roll of 4 must land on intNextN
        // (72), and a roll of 5 on intNextY (71).
        StartBoard(0, 0, 0, 0, takeOff: 1);
        level01.intNextY = 71;
        level01.intNextN = 72;
        level01.intNoStep = 4;
        Call($"fCheck{colour}_Up");
        Assert.Equal(72, level01.iStep);
        level01.intNoStep = 5;
        Call($"fCheck{colour}_Up");
        Assert.Equal(71, level01.iStep);
        // Once piece 4 is out on step 9, the same roll of 4 now gives intNextY.
        P(colour, 4).Step = 9;
        level01.intNoStep = 4;
        Call($"fCheck{colour}_Up");
        Assert.Equal(71, level01.iStep);
    }

    [Theory]
    [InlineData('R', 'Y')]
    [InlineData('Y', 'B')]
    [InlineData('B', 'G')]
    [InlineData('G', 'R')]
    public void ASettledPieceSendsAnotherColourOnItsSquareHome(char colour, char other)
    {
        StartBoard(0, 0, 0, 0);
        var mover = P(colour, 1);
        var victim = P(other, 2);
        mover.Step = 10;
        int square = SameSquare(colour, 10, other);
        victim.Step = square;
        // While the mover still has Run left, wCheckEat leaves the victim alone and moves iStep to
        // intNext (77). Only at Run 0 does it send the victim to step 0.
        mover.Run = 2;
        level01.intNext = 77;
        Call($"wCheckEat{colour}");
        Assert.Equal((square, 77), (victim.Step, level01.iStep));
        mover.Run = 0;
        Call($"wCheckEat{colour}");
        Assert.Equal(0, victim.Step);
    }

    [Theory]
    [InlineData('R', 'B')]
    [InlineData('Y', 'G')]
    [InlineData('B', 'R')]
    [InlineData('G', 'Y')]
    public void AfterADoubleJumpTheOppositeColourOnStep54GoesHome(char colour, char opposite)
    {
        // The pairs are opposite colours. Step 54 of the opposite path is hit only once
        // bDoubleJumpEat is true.
        StartBoard(0, 0, 0, 0);
        var lane = P(opposite, 3);
        lane.Step = 54;
        Call($"wCheckEat{colour}");
        Assert.Equal(54, lane.Step);
        Board.bDoubleJumpEat = true;
        Call($"wCheckEat{colour}");
        Assert.Equal(0, lane.Step);
    }

    [Theory]
    [InlineData('R')]
    [InlineData('Y')]
    [InlineData('B')]
    [InlineData('G')]
    public void JumpsFollowTheTableOnEachColoursOwnPathAndCarryTheStack(char colour)
    {
        StartBoard(0, 0, 0, 0);
        var piece = P(colour, 1);
        // Clears the colour's iXxxRun static, for example iRedRun, before the jumps.
        typeof(level01).GetField("i" + Name(colour) + "Run").SetValue(null, 0);
        level01.intNext = 77;
        piece.Step = 5;
        Call($"fJump{colour}");
        // Step 5 has no jump: the piece stays, Run stays 0, and iStep goes to intNext.
        Assert.Equal((5, 0, 77), (piece.Step, piece.Run, level01.iStep));
        piece.Step = 3;
        var stacked = P(colour, 2);
        stacked.Step = 3;
        Call($"fJump{colour}");
        // From step 3 the piece is given Run 4 instead of being moved. A piece of the same colour
        // stacked on step 3 is placed on 7 at once, and bDoubleJump stays false.
        Assert.Equal((3, 4, false, 7), (piece.Step, piece.Run, Board.bDoubleJump, stacked.Step));
        piece.Run = 0;
        piece.Step = 15;
        Call($"fJump{colour}");
        // From step 15 the piece is set straight to 19 with Run 0, and bDoubleJump is raised.
        Assert.Equal((19, 0, true), (piece.Step, piece.Run, Board.bDoubleJump));
    }

    [Theory]
    [InlineData('R')]
    [InlineData('Y')]
    [InlineData('B')]
    [InlineData('G')]
    public void TheFirstColourWithAllFourFinishedWins(char colour)
    {
        StartBoard(0, 0, 0, 0);
        // Finishes pieces 2 to 4 only, so one frame must not reach the win step 9999.
        for (int n = 1; n <= 4; n++) P(colour, n).Finished = n > 1;
        Engine.Frame();
        Assert.NotEqual(9999, level01.iStep);
        P(colour, 1).Finished = true;
        Engine.Frame();
        // winChess holds the colour's index; 2.1 seconds later the "win" + name caption is shown.
        Assert.Equal((9999, Index(colour)), (level01.iStep, Board.winChess));
        Wait(2.1f);
        Assert.True(Shows("win" + Name(colour)));
    }

    [Theory]
    [InlineData('R', 'Y')]
    [InlineData('Y', 'B')]
    [InlineData('B', 'G')]
    [InlineData('G', 'R')]
    public void TheComputerBringsOutThenFinishesThenCapturesBeforeAnythingElse(char colour, char other)
    {
        // No stacking, take-off mode 2. A roll of 3 with all pieces home must give intNextN.
        StartBoard(0, 0, 0, 0, stack: 0, takeOff: 2);
        string ai = $"f{Name(colour)}AI";
        Piece a = P(colour, 1), b = P(colour, 2), c = P(colour, 3);
        level01.intNextY = 71;
        level01.intNextN = 72;
        level01.intNoStep = 3;
        Call(ai);
        Assert.Equal(72, level01.iStep);

        a.Step = 20;
        b.Step = 52;
        level01.intNoStep = 6;
        Call(ai);
        // On a 6 the computer brings c out (Run 1, iStep 71) and leaves a (step 20) and b (step
        // 52) unmoved.
        Assert.Equal((0, 0, 1, 71), (a.Run, b.Run, c.Run, level01.iStep));

        c.Run = 0;
        level01.intNoStep = 5;
        Call(ai);
        // On a 5, b on step 52 gets the roll rather than a on step 20.
        Assert.Equal((0, 5), (a.Run, b.Run));

        b.Run = 0;
        b.Step = 9;
        // Puts the other colour's piece where b would land on a 3 (step 9 + 3 = 12), so the roll
        // goes to b for the capture and a stays.
        P(other, 4).Step = SameSquare(colour, 12, other);
        level01.intNoStep = 3;
        Call(ai);
        Assert.Equal((0, 3), (a.Run, b.Run));
    }
}
