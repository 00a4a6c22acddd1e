/*
 * Tells the engine how to build each scene by name, and the engine runs that builder after
 * clearing its object list, so every GameObject made here joins the new scene. Add attaches a
 * script and fills each public texture or audio field it left null with a blank asset named after
 * the field. Shown also puts a Renderer on the object and replaces a named material array with
 * materials called field[0], field[1] and so on, which tests read back through
 * sharedMaterial.name.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part of each scene: its objects with their exact names and components, and blank
/// placeholders, named after their fields, for the textures, sounds and materials they are given.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These three get their script plus an AudioSource; level06 and level07 get the script
        // alone.
        Engine.Register("level03", () => Screen<level03>("level03"));
        Engine.Register("level04", () => Screen<level04>("level04"));
        Engine.Register("level02", () => Screen<level02>("level02"));
        Engine.Register("level06", () => Add<level06>(new GameObject("level06")));
        Engine.Register("level07", () => Add<level07>(new GameObject("level07")));
        Engine.Register("level01", Board);
    }

    static void Board()
    {
        Screen<level01>("level01");
        // Each die carries seven materials, matls[0] to matls[6], and each piece carries one,
        // matls[0].
        Piece<DiceR>("DiceR", 7); Piece<DiceY>("DiceY", 7); Piece<DiceB>("DiceB", 7); Piece<DiceG>("DiceG", 7);
        Piece<ChessR1>("ChessR1", 1); Piece<ChessR2>("ChessR2", 1); Piece<ChessR3>("ChessR3", 1); Piece<ChessR4>("ChessR4", 1);
        Piece<ChessY1>("ChessY1", 1); Piece<ChessY2>("ChessY2", 1); Piece<ChessY3>("ChessY3", 1); Piece<ChessY4>("ChessY4", 1);
        Piece<ChessB1>("ChessB1", 1); Piece<ChessB2>("ChessB2", 1); Piece<ChessB3>("ChessB3", 1); Piece<ChessB4>("ChessB4", 1);
        Piece<ChessG1>("ChessG1", 1); Piece<ChessG2>("ChessG2", 1); Piece<ChessG3>("ChessG3", 1); Piece<ChessG4>("ChessG4", 1);
        // The arrows sit at height 1.5, at x 2.16 or -2.16 and z 4.7 or -4.3.
        Add<arrowR>(At("arrowR", 2.16f, 4.7f)); Add<arrowY>(At("arrowY", 2.16f, -4.3f));
        Add<arrowB>(At("arrowB", -2.16f, -4.3f)); Add<arrowG>(At("arrowG", -2.16f, 4.7f));
        Shown<arrowRYBG>("arrowRYBG", "matls", 4);
        Shown<chessRYBG>("chessRYBG", "matls", 4);
        Add<exit1>(new GameObject("exit1"));
        // The mute button's array field is named materials, not matls, so its two entries come out
        // as materials[0] and materials[1].
        Shown<mutes1>("mutes1", "materials", 2);
        Add<cloud>(new GameObject("cloud")); Add<rain>(new GameObject("rain"));
        Add<smallRed>(new GameObject("smallRed")); Add<smallYlw>(new GameObject("smallYlw"));
        Add<smallBlu>(new GameObject("smallBlu")); Add<smallGrn>(new GameObject("smallGrn"));
    }

    static void Screen<T>(string name) where T : Component, new()
    {
        var go = new GameObject(name);
        Add<T>(go);
        go.AddComponent<AudioSource>();
    }

    /// <summary>A die or a piece: a renderer, a sound source and its materials.</summary>
    static void Piece<T>(string name, int materials) where T : Component, new()
    {
        var go = Shown<T>(name, "matls", materials);
        go.AddComponent<AudioSource>();
    }

    static GameObject Shown<T>(string name, string field, int materials) where T : Component, new()
    {
        var go = new GameObject(name);
        go.AddComponent<Renderer>();
        var script = Add<T>(go);
        // T needs a public instance field of that name holding a Material array, or GetField gives
        // null and this line throws. The new array replaces the empty one that AddComponent left
        // there, so materials = 4 gives matls[0] to matls[3].
        typeof(T).GetField(field).SetValue(script, Enumerable.Range(0, materials).Select(i => new Material { name = $"{field}[{i}]" }).ToArray());
        return go;
    }

    /// <summary>An arrow, placed where it shows.</summary>
    static GameObject At(string name, float x, float z)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, 1.5f, z);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component, new()
    {
        var script = go.AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Texture2D counts through its Texture base, AudioClip must match exactly, and
            // materials are left to Shown.
            bool asset = typeof(Texture).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(AudioClip);
            if (!asset || field.GetValue(script) != null) continue;
            // The stub GUI records a texture's name as its caption, so a texture field called X is
            // found in LastPass under caption X once it is drawn.
            var blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
            blank.name = field.Name;
            field.SetValue(script, blank);
        }
        return script;
    }
}
