using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scenes that the start builds, as a player does: press, tap, wait.</summary>
static class Play
{
    static Play()
    {
        Console.SetError(TextWriter.Null);
        Scenes.Register();
    }

    public static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    public static void Press(string caption)
    {
        Assert.True(Engine.Press(caption), $"no button '{caption}'");
        Engine.Frame();
        Engine.Frame();
    }

    public static void Tap(string name)
    {
        Engine.Tap(name);
        Engine.Frame();
        Engine.Frame();
    }

    public static void Wait(float seconds) => Engine.Run(seconds);

    public static void Until(Func<bool> done, float seconds = 60)
    {
        for (int n = (int)(seconds / Engine.DeltaTime); n > 0 && !done(); n--) Engine.Frame();
        Assert.True(done(), $"still at step {level01.iStep}");
    }

    public static bool Shows(string caption) => Engine.LastPass.Any(d => d.caption == caption);

    public static level01 Board => GameObject.Find("level01").GetComponent<level01>();

    /// <summary>Saves each colour's mode (0 none, 1 person, 2 computer) and the game mode, in English.</summary>
    public static void Modes(int red, int ylw, int blu, int grn, int ply)
    {
        PlayerPrefs.SetInt("iRed", red);
        PlayerPrefs.SetInt("iYlw", ylw);
        PlayerPrefs.SetInt("iBlu", blu);
        PlayerPrefs.SetInt("iGrn", grn);
        PlayerPrefs.SetInt("iPly", ply);
        PlayerPrefs.SetInt("iTSE", 2);
    }

    /// <summary>Loads the board with these modes and waits for the pieces to settle.</summary>
    public static void StartBoard(int red, int ylw, int blu, int grn, int stack = 1, int takeOff = 0, int ply = 99)
    {
        Modes(red, ylw, blu, grn, ply);
        PlayerPrefs.SetInt("iStack", stack);
        PlayerPrefs.SetInt("i246", takeOff);
        Load("level01");
        Until(() => Board.fCheckMoveRA() && Board.fCheckMoveYA() && Board.fCheckMoveBA() && Board.fCheckMoveGA());
    }

    /// <summary>Loads the board with only this colour playing, in this mode.</summary>
    public static void StartBoardFor(char colour, int mode)
    {
        int i = Index(colour);
        StartBoard(i == 0 ? mode : 0, i == 1 ? mode : 0, i == 2 ? mode : 0, i == 3 ? mode : 0);
    }

    public static int Index(char colour) => "RYBG".IndexOf(colour);

    /// <summary>The first step of the colour's block in level01's state machine.</summary>
    public static int Block(char colour) => 100 * (Index(colour) + 1);

    /// <summary>Gives the colour's die this result, the way the die's own roll does.</summary>
    public static void Roll(char colour, int n)
    {
        var die = GameObject.Find("Dice" + colour).GetComponent(typeof(level01).Assembly.GetType("Dice" + colour));
        die.GetType().GetField("intDiceNo").SetValue(die, n);
        die.GetType().GetField("intDiceRun").SetValue(die, 20);
        level01.intNoStep = n;
    }

    /// <summary>A person's turn: waits for the die, rolls n and, when the board asks for a piece, taps it.</summary>
    public static void Move(string piece, int n)
    {
        char colour = piece[5];
        int block = Block(colour);
        Until(() => level01.iStep == block + 30);
        Roll(colour, n);
        Until(() => level01.iStep >= block + 50);
        Engine.Frame();
        if (level01.iStep == block + 50) Tap(piece);
    }
}

/// <summary>One piece's static state, by its class name.</summary>
sealed class Piece
{
    readonly Type type;

    public Piece(string name) { type = typeof(level01).Assembly.GetType(name); }

    object Get(string field) => type.GetField(field).GetValue(null);
    void Set(string field, object value) => type.GetField(field).SetValue(null, value);

    /// <summary>Setting it places the piece on that square at once.</summary>
    public int Step
    {
        get => (int)Get("intStep");
        set
        {
            Set("intStep", value);
            ((Transform)Get("myTF")).position = (Vector3)((UnityScript.Lang.Array)Get("aPosV"))[value];
        }
    }

    public int Run { get => (int)Get("intRun"); set => Set("intRun", value); }
    public bool Finished { get => (bool)Get("bFinish"); set => Set("bFinish", value); }
    public Vector3 Position => ((Transform)Get("myTF")).position;
}
