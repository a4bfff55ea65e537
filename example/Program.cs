// The host's entry: starts the first scene (or the one named on the command line) and runs typed commands.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.Write(Host.Start(args.Length > 0 ? args[0] : Scenes.First));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Console.Write(Host.Execute(line));
        }
        return 0;
    }
}
