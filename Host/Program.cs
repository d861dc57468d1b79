// The start: builds scene 0 and plays the commands typed on standard input, one a line.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Commands commands = new Commands(Console.Out);
        Application.LoadLevel(0);
        string line;
        while ((line = Console.ReadLine()) != null)
            commands.Run(line);
    }
}
