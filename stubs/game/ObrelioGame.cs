// Stand-in for the Obrelio game client, a host program that is not rebuilt here. It writes the
// command line it was started with into Obrelio_<time>.log in its -user_data_folder and exits 0.
// Built with: mcs -out:stubs/download/game/binaries/x64/obrelio.exe stubs/game/ObrelioGame.cs
using System;
using System.IO;

static class ObrelioGame
{
    static int Main(string[] args)
    {
        const string option = "-user_data_folder=";
        string folder = ".";
        foreach (string arg in args)
            if (arg.StartsWith(option)) folder = arg.Substring(option.Length).Trim('"');
        Directory.CreateDirectory(folder);
        string name = "Obrelio_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".log";
        File.WriteAllText(Path.Combine(folder, name), Environment.CommandLine + Environment.NewLine);
        return 0;
    }
}
