// Stand-in for the maker's meter library (DaslFetcher): parsing a meter's data file (.xml, .pat,
// .bin). Whatever the extension, the stand-in reads one plain layout of its own, the XML of a
// simulated meter (see MeterFile.cs): the root <Meter Model="MRU_200" Name=".." Serial=".."> gives
// Meter, and <Banks><Bank><Cell><R Id=".." Real="..">value</R>..</Cell>..</Bank>..</Banks> gives
// the BanksAndCellsStructure. Events are raised on the caller's thread before Read returns.
using System;
using System.IO;
using System.Xml.Linq;

namespace DaslFetcher.Meters
{
    public class ReadFromFile
    {
        public delegate void StructureFrom(StructureReadEventArgs structure);
        public delegate void Error(OperationErrorEventArgs.OperationErrorType error);

        public event StructureFrom StructureFromFile;
        public event Error ErrorEnum;

        /// <summary>The meter that wrote the file; set by a successful Read.</summary>
        public Meter Meter { get; private set; }

        /// <summary>Raises StructureFromFile, or ErrorEnum with FileNotFound, Read (file unreadable) or WrongFile.</summary>
        public void Read(string path)
        {
            StructureReadEventArgs args;
            try
            {
                if (!File.Exists(path)) { ErrorEnum?.Invoke(OperationErrorEventArgs.OperationErrorType.FileNotFound); return; }
                XElement root = XDocument.Load(path).Root;
                if (root.Name != "Meter" || root.Element("Banks") == null) throw new FormatException("no <Meter> with <Banks>");
                Meter = new Meter(path, root);
                args = new StructureReadEventArgs(MeterFile.ReadBanks(root));
            }
            catch (IOException ex) { Logger.LogError(ex); ErrorEnum?.Invoke(OperationErrorEventArgs.OperationErrorType.Read); return; }
            catch (Exception ex) { Logger.LogError(path + ": " + ex.Message); ErrorEnum?.Invoke(OperationErrorEventArgs.OperationErrorType.WrongFile); return; }
            StructureFromFile?.Invoke(args);
        }
    }
}
