using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5
{
    /// <summary>
    /// About window: the program's name, version and company.
    /// </summary>
    internal class AboutForm : KryptonForm
    {
        public AboutForm(Lang lang)
        {
            Text = lang.ReadString("AboutForm", "AboutForm", "About");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 130);
            KryptonLabel info = new KryptonLabel();
            info.AutoSize = false;
            info.Dock = DockStyle.Fill;
            info.Padding = new Padding(10);
            info.Text = Application.ProductName + "\n" + lang.ReadString("AboutForm", "version", "Version") + " " + Application.ProductVersion + "\n" + Application.CompanyName;
            KryptonButton ok = new KryptonButton();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.Click += (s, e) => Close();
            Controls.Add(info);
            Controls.Add(ok);
        }
    }
}
