/*
 * Drives the title (level03), single-player setup (level04), multiplayer setup (level02) and
 * hand-over scenes through Play, pressing buttons by caption and checking PlayerPrefs and
 * Engine.Scene. xUnit builds a new class instance for each test, so each constructor seeds prefs
 * and loads its scene fresh. Timed checks wait just short of a delay, then just past it.
 */
using UnityEngine;
using Xunit;
using static Play;

public class TitleTests
{
    public TitleTests()
    {
        PlayerPrefs.SetInt("iTSE", 0);
        Load("level03");
    }

    [Fact]
    public void LanguageButtonCyclesAndSaves()
    {
        // The language value cycles 0, 1, 2, 0 through btnTrad, btnSimp and btnEng. Captions
        // change with it: btnSingleC at 1, btnSingle back at 0.
        Press("btnTrad");
        Assert.Equal(1, PlayerPrefs.GetInt("iTSE"));
        Assert.True(Shows("btnSingleC"));
        Press("btnSimp");
        Assert.Equal(2, PlayerPrefs.GetInt("iTSE"));
        Press("btnEng");
        Assert.Equal(0, PlayerPrefs.GetInt("iTSE"));
        Assert.True(Shows("btnSingle"));
    }

    [Fact]
    public void SingleWritesItsSetupAndLoadsLevel04()
    {
        // Yellow starts at 2 so the test can show Single overwriting it with 0.
        PlayerPrefs.SetInt("iYlw", 2);
        Press("btnSingle");
        Wait(1.9f);
        Assert.Equal("level03", Engine.Scene);
        Wait(0.2f);
        Assert.Equal("level04", Engine.Scene);
        // Single saves Red as the only person, every other colour none, i246 0 and iPly 0.
        Assert.Equal((1, 0, 0, 0, 0, 0), (PlayerPrefs.GetInt("iRed"), PlayerPrefs.GetInt("iYlw"), PlayerPrefs.GetInt("iBlu"), PlayerPrefs.GetInt("iGrn"), PlayerPrefs.GetInt("i246"), PlayerPrefs.GetInt("iPly")));
    }

    [Fact]
    public void MultiWritesDefaultsAndLoadsLevel02()
    {
        Press("btnMulti");
        Wait(2.1f);
        Assert.Equal("level02", Engine.Scene);
        // Multi's defaults alternate person and computer: Red 1, Yellow 2, Blue 1, Green 2.
        Assert.Equal((1, 2, 1, 2), (PlayerPrefs.GetInt("iRed"), PlayerPrefs.GetInt("iYlw"), PlayerPrefs.GetInt("iBlu"), PlayerPrefs.GetInt("iGrn")));
    }

    [Fact]
    public void QuitQuitsAfterASecond()
    {
        // Quit is delayed: HasQuit is still false right after the press and true a second later.
        Press("btnQuit");
        Assert.False(Engine.HasQuit);
        Wait(1);
        Assert.True(Engine.HasQuit);
    }
}

public class SinglePlayerSetupTests
{
    public SinglePlayerSetupTests()
    {
        Modes(1, 0, 0, 0, 0);
        PlayerPrefs.SetInt("i246", 0);
        Load("level04");
    }

    [Fact]
    public void StartMarksOpponentsWritesTheDiceOrderAndLoadsTheBoard()
    {
        Press("btnYlw1");
        Press("2");
        Press("5,6");
        Press("btnYes48");
        Press("Start");
        Wait(2.1f);
        Assert.Equal("level01", Engine.Scene);
        // Yellow as the person with 2 opponents gives Red and Blue mode 2 and leaves Green out.
        // The dice order then starts at Yellow: Y 1, R 2, B 3, G 4.
        Assert.Equal((2, 1, 2, 0), (PlayerPrefs.GetInt("iRed"), PlayerPrefs.GetInt("iYlw"), PlayerPrefs.GetInt("iBlu"), PlayerPrefs.GetInt("iGrn")));
        Assert.Equal((2, 1, 3, 4), (PlayerPrefs.GetInt("diceR"), PlayerPrefs.GetInt("diceY"), PlayerPrefs.GetInt("diceB"), PlayerPrefs.GetInt("diceG")));
        Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("iPly"), PlayerPrefs.GetInt("i246"), PlayerPrefs.GetInt("iStack")));
    }

    [Fact]
    public void StartClearsTheLastGamesOpponents()
    {
        Modes(1, 2, 2, 2, 2);
        Load("level04");
        Press("1");
        Press("Start");
        // The last game saved every colour, but with 1 opponent only Blue stays a computer; Yellow
        // and Green go back to 0.
        Assert.Equal((1, 0, 2, 0), (PlayerPrefs.GetInt("iRed"), PlayerPrefs.GetInt("iYlw"), PlayerPrefs.GetInt("iBlu"), PlayerPrefs.GetInt("iGrn")));
    }

    [Fact]
    public void BackLoadsTheTitle()
    {
        Press("Back");
        Assert.Equal("level03", Engine.Scene);
    }
}

public class MultiplayerSetupTests
{
    static void Open(int red, int ylw, int blu, int grn)
    {
        Modes(red, ylw, blu, grn, 0);
        Load("level02");
    }

    [Theory]
    [InlineData(1, 0, 0, 0)]
    [InlineData(2, 2, 0, 0)]
    public void StartIsRefusedWithoutMoreThanOnePlayerAndAPerson(int red, int ylw, int blu, int grn)
    {
        // One row has only one player; the other has two computers and no person. Neither may
        // start, so after 3 seconds the scene and iPly 0 are unchanged.
        Open(red, ylw, blu, grn);
        Press("Start");
        Wait(3);
        Assert.Equal("level02", Engine.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("iPly"));
    }

    [Fact]
    public void StartWithAPersonAndTheComputerSavesAndLoadsTheBoard()
    {
        Open(1, 0, 0, 0);
        Engine.Click(400, 330); // Yellow's Auto
        Wait(0.04f);
        Press("Start");
        Wait(2.1f);
        Assert.Equal("level01", Engine.Scene);
        // A person plus the computer is enough: Yellow is saved as 2 and iPly as 99.
        Assert.Equal((1, 2, 99), (PlayerPrefs.GetInt("iRed"), PlayerPrefs.GetInt("iYlw"), PlayerPrefs.GetInt("iPly")));
    }

    [Fact]
    public void BackLoadsTheTitle()
    {
        Open(1, 2, 0, 0);
        Press("Back");
        Assert.Equal("level03", Engine.Scene);
    }
}

public class HandOverTests
{
    [Theory]
    [InlineData("level06", "level04")]
    [InlineData("level07", "level02")]
    public void HandsOverAfterASecond(string scene, string next)
    {
        // level06 hands over to level04 and level07 to level02, between 0.9 and 1.1 seconds after
        // loading.
        Load(scene);
        Wait(0.9f);
        Assert.Equal(scene, Engine.Scene);
        Wait(0.2f);
        Assert.Equal(next, Engine.Scene);
    }
}
