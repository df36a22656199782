// Stand-in for the maker's meter library (DaslFetcher): the file that plays a meter's memory.
//
// A simulated meter is one XML file (*.xml) in the folder named by READER5_METERS_DIR:
//
//   <Meter Model="PAT806" Name="PAT-806" Serial="A0001" Pin="1234" Software="1.02" OldSoftware="false"
//          Interface="%1% USB %2% A0001">          Model: a Meter.MeterModel name; Pin empty = no PIN asked
//     <Supports>File_Flasher Sysidx</Supports>      MemoryStructure.MemoryType names, space-separated
//     <Settings>                                    one Dictionary of SettingsStructure.Structure
//       <Set Key="Printer"><R>Firma</R><R Id="BARCODE">true</R><R Real="2.5">2.5</R></Set>
//     </Settings>
//     <Files>                                       FilesConfig.AvailableFiles; text = content in base64
//       <File Type="Setting" Path="/conf/settings.cfg" Description="Setting">aGVsbG8=</File>
//     </Files>
//     <Banks>                                       BanksAndCellsStructure: banks → cells → results
//       <Bank><Cell><R Id="Text">12.5</R></Cell></Bank>
//     </Banks>
//     <Tree Page="0">                               the NodeTree last sent (written only)
//       <Node ID="1" IDparent="0" Name="Client" Typ="Branch" Address="" City="" ZipCode=""><D>point</D></Node>
//     </Tree>
//   </Meter>
//
// R is one Result: Id = ResultIdentificator name (default Text), Real = ValueReal, text = Value.
// A meter data file read by ReadFromFile has the same layout (only Model and Banks are needed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;

namespace DaslFetcher.Meters
{
    internal static class MeterFile
    {
        public static Meter.MeterModel Model(XElement root) =>
            (Meter.MeterModel)Enum.Parse(typeof(Meter.MeterModel), (string)root.Attribute("Model"));

        static ResultSet ReadSet(XElement e) => new ResultSet
        {
            Results = e.Elements("R").Select(r => new Result
            {
                Identificator = r.Attribute("Id") == null ? MemoryStructure.ResultIdentificator.Text
                    : (MemoryStructure.ResultIdentificator)Enum.Parse(typeof(MemoryStructure.ResultIdentificator), (string)r.Attribute("Id")),
                ValueReal = (float?)r.Attribute("Real") ?? 0,
                Value = r.Value,
            }).ToList()
        };

        static IEnumerable<XElement> WriteSet(ResultSet set) => set.Results.Select(r => new XElement("R",
            new XAttribute("Id", r.Identificator), r.ValueReal != 0 ? new XAttribute("Real", r.ValueReal) : null, r.Value ?? ""));

        public static SettingsStructure ReadSettings(XElement root) => new SettingsStructure
        {
            Structure = root.Elements("Settings").Select(s => s.Elements("Set")
                .ToDictionary(e => (string)e.Attribute("Key"), ReadSet)).ToList()
        };

        public static void WriteSettings(XElement root, SettingsStructure settings)
        {
            root.Elements("Settings").Remove();
            root.Add(settings.Structure.Select(d => new XElement("Settings",
                d.Select(kv => new XElement("Set", new XAttribute("Key", kv.Key), WriteSet(kv.Value))))));
        }

        public static BanksAndCellsStructure ReadBanks(XElement root) => new BanksAndCellsStructure
        {
            Structure = root.Elements("Banks").Elements("Bank").Select(b => b.Elements("Cell").Select(ReadSet).ToList()).ToList()
        };

        public static void WriteBanks(XElement root, BanksAndCellsStructure banks)
        {
            root.Elements("Banks").Remove();
            root.Add(new XElement("Banks", banks.Structure.Select(b => new XElement("Bank",
                b.Select(c => new XElement("Cell", WriteSet(c)))))));
        }

        static IEnumerable<XElement> Files(XElement root) => root.Elements("Files").Elements("File");

        static FileParameters Parameters(XElement f) => new FileParameters
        {
            Type = (FileParameters.FileType)Enum.Parse(typeof(FileParameters.FileType), (string)f.Attribute("Type") ?? "FileInformation"),
            Path = (string)f.Attribute("Path"),
            Description = (string)f.Attribute("Description"),
        };

        public static FilesConfig ReadFilesConfig(XElement root) => new FilesConfig { AvailableFiles = Files(root).Select(Parameters).ToList() };

        /// <summary>Copies config.SelectedFile out of the meter into SelectedFileDestinition (a folder).</summary>
        public static FilesStructure CopyOut(XElement root, FilesConfig config)
        {
            XElement f = Files(root).FirstOrDefault(e => (string)e.Attribute("Path") == config.SelectedFile?.Path)
                ?? throw new MeterException(OperationErrorEventArgs.OperationErrorType.FileNotFound);
            string local = Path.Combine(config.SelectedFileDestinition ?? Path.GetTempPath(),
                Path.GetFileName(config.SelectedFile.Path.Replace('\\', '/')));
            File.WriteAllBytes(local, Convert.FromBase64String(f.Value));
            FileParameters p = Parameters(f);
            return new FilesStructure
            {
                FileInformation = new FileParameters { Type = p.Type, Path = local, Description = config.SelectedFile.Description ?? p.Description },
                Destinition = p.Path,
            };
        }

        /// <summary>Stores the local file info.Path in the meter under destination (default: its file name).</summary>
        public static void CopyIn(XElement root, FileParameters info, string destination, bool overwrite)
        {
            if (!File.Exists(info.Path)) throw new MeterException(OperationErrorEventArgs.OperationErrorType.FileNotFound);
            string path = destination ?? Path.GetFileName(info.Path);
            XElement old = Files(root).FirstOrDefault(e => (string)e.Attribute("Path") == path);
            if (old != null && !overwrite) throw new MeterException(OperationErrorEventArgs.OperationErrorType.StructureAlreadyExists);
            old?.Remove();
            if (root.Element("Files") == null) root.Add(new XElement("Files"));
            root.Element("Files").Add(new XElement("File", new XAttribute("Type", info.Type), new XAttribute("Path", path),
                new XAttribute("Description", info.Description ?? ""), Convert.ToBase64String(File.ReadAllBytes(info.Path))));
        }

        public static void WriteTree(XElement root, Structures.Base.NodeTree tree, uint page)
        {
            root.Elements("Tree").Remove();
            root.Add(new XElement("Tree", new XAttribute("Page", page), tree.Results.Select(n => new XElement("Node",
                new XAttribute("ID", n.ID), new XAttribute("IDparent", n.IDparent), new XAttribute("Name", n.Name ?? ""),
                new XAttribute("Typ", n.Typ), new XAttribute("Address", n.Address ?? ""), new XAttribute("City", n.City ?? ""),
                new XAttribute("ZipCode", n.ZipCode ?? ""), (n.DescriptionMeasPoitn ?? new List<string>()).Select(d => new XElement("D", d))))));
        }
    }
}
