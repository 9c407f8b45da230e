using System;
using System.IO;

/// <summary>
/// Runs the command files named on the command line, else the commands on standard input.
/// </summary>
static class Program {

    static void Main(string[] args)
    {
        Host.Start();
        if (args.Length == 0)
            Host.Run(Console.In);
        foreach (string file in args)
            using (StreamReader r = File.OpenText(file))
                Host.Run(r);
    }
}
