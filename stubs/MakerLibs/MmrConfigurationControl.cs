// Stand-in for the maker's MMR configuration editor (MMR_configuration.MMR_Configuration_Control): shows the
// local configuration files it was given in a plain editor; edited text is saved to the same files.
using System.Windows.Forms;
using MakerLibs;

namespace MMR_configuration
{
    public class MMR_Configuration_Control : UserControl
    {
        public MMR_Configuration_Control(string[] settingsFiles, string lang)
        {
            Controls.Add(new FilesEditor(FilesEditor.FromPaths(settingsFiles), false) { Dock = DockStyle.Fill });
        }
    }
}
