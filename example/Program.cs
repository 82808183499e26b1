// The host's part for the game's first scene, level 0: it builds the level's objects on the
// stand-in engine, clicks the serial field, types the serial given as the argument, runs frames
// and prints what the screen shows and the level loaded, if any.
using System;
using StandIn;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        string serial = args.Length > 0 ? args[0] : "";
        Host.Reset(level: 0);

        GameObject start = new GameObject("start");
        start.active = false;
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<GUImainMenu>().start = start;
        GameObject serialScreen = new GameObject("serial screen");
        serialScreen.AddComponent<GUIpasswordA>();
        serialScreen.AddComponent<GUIplayFirstPasswordA>();

        Host.Run();
        if (Host.Shows("Enter Serial"))
        {
            Host.Click("PasswordField");
            Host.Type(serial);
        }
        Host.Run(2);

        foreach (GUIControl control in Host.Gui) Console.WriteLine(control.kind + ": " + control.text);
        bool loaded = Application.loadedLevel != 0 || Application.loadedLevelName != "";
        Console.WriteLine("Level loaded: " + (!loaded ? "none" : Application.loadedLevelName != "" ? Application.loadedLevelName : Application.loadedLevel.ToString()));
    }
}
