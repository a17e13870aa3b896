// Stand-in for the game client welsalia_dx.exe: records that it was started, and from where, in
// welsalia_dx.started beside itself, and says so.
using System;
using System.IO;

class WelsaliaClient
{
    static void Main()
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        string line = "welsalia_dx started from " + folder + " in " + Environment.CurrentDirectory;
        File.AppendAllText(Path.Combine(folder, "welsalia_dx.started"), line + Environment.NewLine);
        Console.WriteLine(line);
    }
}
