using System;
using UnityEngine;

/// <summary>
/// The host's part, as Unity does it: points the engine at the program's folder, puts the object that
/// carries Main_CS into the first scene and runs the player loop until Application.Quit or the frame
/// limit given on the command line.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 300;
        Application.SetDataPath(AppDomain.CurrentDomain.BaseDirectory);
        new GameObject("Main").AddComponent<Main_CS>();
        PlayerLoop.Run(frames);
        return 0;
    }
}
