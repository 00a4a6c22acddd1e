/*
 * Builds every scene, starts the game at level03 and then reads one command per line until input
 * runs out or the game quits. Blank lines and lines starting with # are skipped.
 */
using System;
using System.Globalization;
using UnityEngine;

// The start: builds the scenes, loads the title and plays it from commands on standard input.
// press, click and tap run the frame that takes the input and the one that redraws after it.
Scenes.Register();
Engine.Load("level03");
// Load runs no frame, so this frame fills Engine.LastPass with the first OnGUI pass, which press
// searches for its button.
Engine.Frame();
string line;
while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#")) continue;
    // "press New Game" splits into the command "press" and the argument "New Game"; a line with no
    // space gives an empty argument.
    int space = line.IndexOf(' ');
    string command = space < 0 ? line : line.Substring(0, space);
    string argument = space < 0 ? "" : line.Substring(space + 1);
    switch (command)
    {
        case "press":
            if (!Engine.Press(argument)) Console.WriteLine($"no button '{argument}' on the screen");
            InputFrames();
            break;
        case "click":
            var point = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Invariant culture makes "12.5" parse the same under any system locale.
            Engine.Click(float.Parse(point[0], CultureInfo.InvariantCulture), float.Parse(point[1], CultureInfo.InvariantCulture));
            InputFrames();
            break;
        case "tap":
            Engine.Tap(argument);
            InputFrames();
            break;
        case "wait":
            // The seconds become whole frames of 0.02, so "wait 1" runs 50 frames, or fewer if the
            // game quits first.
            Engine.Run(float.Parse(argument, CultureInfo.InvariantCulture));
            break;
        case "show":
            Console.WriteLine($"scene {Engine.Scene}");
            foreach (var d in Engine.LastPass) Console.WriteLine($"  {d.kind} '{d.caption}' {d.rect}");
            foreach (var o in Engine.Objects)
                Console.WriteLine($"  {o.name} {o.transform.position} {o.GetComponent<Renderer>()?.sharedMaterial?.name}");
            break;
        default:
            Console.WriteLine("commands: press CAPTION | click X Y | tap NAME | wait SECONDS | show");
            break;
    }
}
if (Engine.HasQuit) Console.WriteLine("quit");

static void InputFrames()
{
    Engine.Frame();
    Engine.Frame();
}
