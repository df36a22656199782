using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Reader5.PrzegladanieDanych;
using Xunit;
using static Reader5.Tests.MainWindowTests;

namespace Reader5.Tests
{
    /// <summary>
    /// Export, print and charts of the data shown in the main window (issue 7).
    /// </summary>
    public class ViewJobsTests
    {
        static void Dump(Control c, string indent = "")
        {
            foreach (Control ch in c.Controls)
            {
                File.AppendAllText("/tmp/t7/dump.txt", indent + ch.GetType().FullName + " name=" + ch.Name + " text=" + ch.Text + " vis=" + ch.Visible + "\n");
                Dump(ch, indent + "  ");
            }
        }

        [Fact]
        public void Probe()
        {
            string file = DataFileTests.MakeDb(Support.TempDir(), "a.mmr", "mmr.sql");
            Window(form =>
            {
                form.OpenFile_Action(file);
                Control view = View(form);
                KryptonTreeView tree = Get<KryptonTreeView>(view, "treeView");
                tree.SelectedNode = tree.Nodes.Find("4", true).Single();
                Application.DoEvents();
                KryptonRibbonGroupButton txt = Get<KryptonRibbonGroupButton>(form, "buttonTxt");
                File.AppendAllText("/tmp/t7/dump.txt", "txt enabled " + txt.Enabled + "\n");
                Support.WithDialogs(() => form.GetType().GetMethod("buttonTxt_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null }), f => { File.AppendAllText("/tmp/t7/dump.txt", "FORM " + f.GetType().FullName + " " + f.Text + "\n"); Dump(f); f.Close(); });
            });
        }
    }
}
