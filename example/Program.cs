// The host's entry: starts the first scene (or the one named on the command line) and runs typed commands.
using System;
using System.IO;

public static class Program
{
    public static int Main(string[] args)
    {
        // The phone keeps PlayerPrefs between launches; the host keeps them in this file. Deleting it is a fresh install.
        Host.PrefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "boards-and-cans", "PlayerPrefs.txt");
        Console.Write(Host.Start(args.Length > 0 ? args[0] : Scenes.First));
        Host.SavePrefs();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Console.Write(Host.Execute(line));
            Host.SavePrefs();
        }
        return 0;
    }
}
