// Stand-in for the maker's PAT8xx configuration editor (PATConfigurator.pat8xxConfigurator): shows the
// configuration files it was given in a plain editor and hands them back, with edited text saved.
using System.Collections.Generic;
using System.Windows.Forms;
using DaslFetcher.Structures;
using MakerLibs;

namespace PATConfigurator
{
    public class pat8xxConfigurator : UserControl
    {
        readonly FilesEditor _editor;

        public pat8xxConfigurator(string lang) : this(new FilesStructure[0], lang) { }

        public pat8xxConfigurator(string[] files, string lang) : this(FilesEditor.FromPaths(files), lang) { }

        public pat8xxConfigurator(FilesStructure[] files, string lang)
        {
            _editor = new FilesEditor(files, true) { Dock = DockStyle.Fill };
            Controls.Add(_editor);
        }

        public bool serviceMode { get => _editor.ServiceMode; set => _editor.ServiceMode = value; }

        public List<FilesStructure> GetConfiguration()
        {
            _editor.Save();
            return _editor.Files;
        }
    }
}
