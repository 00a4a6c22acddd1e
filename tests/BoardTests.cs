/*
 * Drives the board scene through the Play helpers. Each test starts a fresh board, sets piece
 * steps or taps dice and pieces, and runs frames until level01.iStep or a piece reaches a wanted
 * value. It then checks the steps, the renderer material names, the dialogs drawn or the current
 * scene. Material names such as matls[4] come from the placeholders that Scenes gives each object.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The board, turn by turn, with Red and Blue played by people unless a test says otherwise.</summary>
public class BoardTests
{
    /// <summary>
    /// Static handles to Red's four pieces, built from the object names ChessR1 to ChessR4 and
    /// shared by every test.
    /// </summary>
    static readonly Piece R1 = new Piece("ChessR1"), R2 = new Piece("ChessR2"), R3 = new Piece("ChessR3"), R4 = new Piece("ChessR4");

    [Fact]
    public void APersonRollsThenAPieceLeavesHomeOnlyOnATakeOffNumberAndMovesOneSquare()
    {
        StartBoard(1, 0, 1, 0);
        Until(() => level01.iStep == 130);
        Tap("DiceR");
        // The roll is read right after the tap and must already be between 1 and 6.
        int roll = level01.intNoStep;
        Assert.InRange(roll, 1, 6);
        Wait(0.5f);
        // Half a second later the die shows the material numbered by the roll, so a 4 shows
        // matls[4].
        Assert.Equal($"matls[{roll}]", GameObject.Find("DiceR").GetComponent<Renderer>().sharedMaterial.name);

        StartBoard(1, 0, 1, 0);
        Move("ChessR1", 3);
        Until(() => level01.iStep == 330);
        // A 3 leaves ChessR1 at home on step 0, while Blue's 4 below takes ChessB1 out to step 1
        // and its first board position.
        Assert.Equal(0, R1.Step);
        Move("ChessB1", 4);
        Until(() => level01.iStep == 130);
        Assert.Equal(1, new Piece("ChessB1").Step);
        Assert.True(new Piece("ChessB1").Position == (Vector3)ChessB1.aPosV[1]);
    }

    [Fact]
    public void APieceTappedAsSoonAsTheBoardAsksEndsRedsTurn()
    {
        StartBoard(1, 1, 0, 0);
        Until(() => level01.iStep == 130);
        Roll('R', 2);
        Until(() => level01.iStep == 150);
        Tap("ChessR1");
        Until(() => level01.iStep == 230);
        Assert.Equal(1, R1.Step);
    }

    [Fact]
    public void APieceWalksItsRollAndBouncesBackFrom57()
    {
        StartBoard(1, 0, 1, 0);
        // 54 + 5 = 59 overshoots 57 by two, so the piece walks back to 55 and is not finished.
        R1.Step = 54;
        Move("ChessR1", 5);
        Until(() => level01.iStep == 330);
        Assert.Equal(55, R1.Step);
        Assert.False(R1.Finished);
    }

    [Fact]
    public void ReachingExactly57FinishesThePiece()
    {
        StartBoard(1, 0, 1, 0);
        // 51 + 6 lands exactly on 57, so the piece is marked finished, its step resets to 0 and it
        // returns to its home position showing matls[0].
        R1.Step = 51;
        Move("ChessR1", 6);
        Until(() => R1.Finished && R1.Position == (Vector3)ChessR1.aPosV[0]);
        Assert.Equal(0, R1.Step);
        Wait(0.1f);
        Assert.Equal("matls[0]", GameObject.Find("ChessR1").GetComponent<Renderer>().sharedMaterial.name);
    }

    [Fact]
    public void LandingOnAnOwnColourSquareJumpsFourOn()
    {
        StartBoard(1, 0, 1, 0);
        // 1 + 2 = 3 is a Red square, so the piece jumps four on to 7.
        R1.Step = 1;
        Move("ChessR1", 2);
        Until(() => level01.iStep == 330);
        Assert.Equal(7, R1.Step);
    }

    [Theory]
    [InlineData('R', 'B')]
    [InlineData('Y', 'G')]
    [InlineData('B', 'R')]
    [InlineData('G', 'Y')]
    public void Landing19JumpsTo31ThenDoubleJumpsAndSendsTheOppositeLaneHome(char colour, char opposite)
    {
        StartBoardFor(colour, 1);
        var lane = new Piece($"Chess{opposite}2");
        lane.Step = 54;
        var piece = new Piece($"Chess{colour}1");
        piece.Step = 17;
        // 17 + 2 = 19 jumps to 31 and then four more to 35, while the opposite colour's piece on
        // 54 goes back to 0.
        Move($"Chess{colour}1", 2);
        Until(() => piece.Step == 31);
        Until(() => level01.iStep == Block(colour) + 30);
        Assert.Equal((35, 0), (piece.Step, lane.Step));
    }

    [Fact]
    public void SettlingOnAnotherColoursSquareSendsItHome()
    {
        StartBoard(1, 0, 1, 0);
        var yellow = new Piece("ChessY3");
        // Yellow's step 44 is the square Red reaches with 2 + 3 = 5, so Red settling there sends
        // Yellow home to 0.
        yellow.Step = 44;
        R1.Step = 2;
        Move("ChessR1", 3);
        Until(() => level01.iStep == 330);
        Assert.Equal(5, R1.Step);
        Assert.Equal(0, yellow.Step);
    }

    [Fact]
    public void WithStackingOnStackedPiecesMoveAndJumpTogether()
    {
        StartBoard(1, 0, 1, 0);
        // R1 and R2 share step 2 and move together: 2 + 1 = 3, then the jump to 7; R3 on step 5
        // stays where it is.
        R1.Step = 2;
        R2.Step = 2;
        R3.Step = 5;
        Move("ChessR1", 1);
        Until(() => level01.iStep == 330);
        Assert.Equal((7, 7, 5), (R1.Step, R2.Step, R3.Step));
    }

    [Fact]
    public void WithStackingOffOnlyTheTappedPieceMoves()
    {
        // With stack: 0, ChessR1 goes 4 + 1 = 5 alone and ChessR2 stays on 4.
        StartBoard(1, 0, 1, 0, stack: 0);
        R1.Step = 4;
        R2.Step = 4;
        Move("ChessR1", 1);
        Until(() => level01.iStep == 330);
        Assert.Equal((5, 4), (R1.Step, R2.Step));
    }

    [Fact]
    public void ASixGivesAnotherRollAndShowsTheBonusDialog()
    {
        StartBoard(1, 0, 1, 0);
        Move("ChessR1", 6);
        Until(() => level01.iStep == 110);
        // One more frame lets OnGUI draw the bonus dialog so that Shows can find it.
        Engine.Frame();
        Assert.True(Shows("winBonusE") && Shows("winRed"));
        Until(() => level01.iStep == 130);
        Wait(2);
        Assert.False(Shows("winBonusE"));
        Assert.Equal(130, level01.iStep);
    }

    [Fact]
    public void AThirdSixInARowSendsTheColourHome()
    {
        StartBoard(1, 0, 1, 0);
        R2.Step = 20;
        Move("ChessR1", 6);
        Move("ChessR1", 6);
        Until(() => level01.iStep == 130);
        // The first six brings ChessR1 out to step 1, and the second takes it to 1 + 6 = 7 and
        // then the jump to 11.
        Assert.Equal(11, R1.Step);
        Move("ChessR1", 6);
        Until(() => level01.iStep == 330);
        // The third six sends every Red piece home, ChessR2 from step 20 as well as ChessR1.
        Assert.Equal((0, 0), (R1.Step, R2.Step));
    }

    [Theory]
    [InlineData('R')]
    [InlineData('Y')]
    [InlineData('B')]
    [InlineData('G')]
    public void TheComputerRollsAndMovesAPiece(char colour)
    {
        StartBoardFor(colour, 2);
        int block = Block(colour);
        Until(() => level01.iStep == block + 20);
        Roll(colour, 6);
        var first = new Piece("Chess" + colour + "1");
        // The computer moves its first piece out to step 1 with that six.
        Until(() => first.Step == 1 && level01.iStep > block + 65);
    }

    [Fact]
    public void AllFourFinishedShowsTheWinDialogAndOkLeadsBackToSetup()
    {
        StartBoard(1, 0, 1, 0, ply: 0);
        R2.Finished = R3.Finished = R4.Finished = true;
        R1.Step = 51;
        Move("ChessR1", 6);
        Until(() => R1.Finished);
        Engine.Frame();
        Assert.Equal(9999, level01.iStep);
        Wait(2.1f);
        Assert.True(Shows("winRed") && Shows("winwinE"));
        // OK leaves for level06 at once, and about a second later that scene moves on to level04.
        Press("OK");
        Assert.Equal("level06", Engine.Scene);
        Wait(1.1f);
        Assert.Equal("level04", Engine.Scene);
    }

    [Fact]
    public void TheQuitDialogCancelsOrLeaves()
    {
        StartBoard(1, 0, 1, 0);
        Tap("exit1");
        Assert.True(Shows("winQuitE"));
        Press("Cancel");
        Assert.False(Shows("winQuitE"));
        Tap("exit1");
        Press("OK");
        Assert.Equal("level07", Engine.Scene);
    }

    [Fact]
    public void MutesTogglesTheSound()
    {
        StartBoard(1, 0, 1, 0);
        // The preference starts at 1, so the first tap turns sound off, which shows as
        // materials[1] on mutes1; the second tap turns it back on.
        PlayerPrefs.SetInt("iSound", 1);
        Tap("mutes1");
        Assert.Equal(0, PlayerPrefs.GetInt("iSound"));
        Assert.Equal("materials[1]", GameObject.Find("mutes1").GetComponent<Renderer>().sharedMaterial.name);
        Tap("mutes1");
        Assert.Equal(1, PlayerPrefs.GetInt("iSound"));
    }
}
