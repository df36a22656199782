// Stand-in for the outside popup-control library (namespace PopupControl): a drop-down that hosts one content control.
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            AutoSize = false;
            Margin = Padding = Padding.Empty;
            var host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Size = host.Size = content.Size;
            Items.Add(host);
        }
    }
}
