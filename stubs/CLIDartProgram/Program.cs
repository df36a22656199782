// Stand-in for the maker's CLIDartProgram/main.exe, which reads the plot store of an extracted .esonel.
// Plot store layout (inside the extracted esonel folder, beside esonel.esonel):
//   plots/<measurement_data_id>/<line set>.json
// A folder per result id; in it one file per line set the program asks for, named exactly as the
// comma list it passes (e.g. "TimeProgress,RisoOnePair,RisoU,RisoI.json", "RisoU,RisoI.json"). Each
// file holds the plot JSON as the program reads it: a List<PlotData> (old format) or a PlotData2
// object with "dbVersion" in its first 50 characters. It is printed verbatim.
// Calls:
//   main.exe "<dir>" <id>,<id>,...       -> "true"/"false" per id, comma-joined (true = folder plots/<id> exists)
//   main.exe -m "<dir>" <id> <line set>  -> the file's JSON; "[]" if the line set file is missing;
//                                           "Error_1" if plots/<id> is missing; "Error_2" on bad arguments
using System;
using System.IO;
using System.Linq;

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length >= 1 && args[0] != "-m")
        {
            var ids = args.Length > 1 ? args[1].Split(',') : new string[0];
            Console.WriteLine(string.Join(",", ids.Select(id => id.Length > 0 && Directory.Exists(Path.Combine(args[0], "plots", id)) ? "true" : "false")));
        }
        else if (args.Length == 4)
        {
            string dir = Path.Combine(args[1], "plots", args[2]), file = Path.Combine(dir, args[3] + ".json");
            Console.Write(!Directory.Exists(dir) ? "Error_1" : File.Exists(file) ? File.ReadAllText(file) : "[]");
        }
        else Console.Write("Error_2");
    }
}
