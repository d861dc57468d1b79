// The start: builds scene 0, on a screen of the width and height given if any, and plays the
// commands typed on standard input, one a line.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Commands commands = new Commands(Console.Out);
        if (args.Length == 2)
        {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        Application.LoadLevel(0);
        string line;
        while ((line = Console.ReadLine()) != null)
            commands.Run(line);
    }
}
